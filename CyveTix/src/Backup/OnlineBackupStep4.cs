/*
 * Final summary step of the online backup wizard. It lists the files to protect by passing the
 * injected ProtectManager to the base FillFinishStep. It also shows the account's free space in
 * the progress control. When the base class reports a new total size, the step records it, and if
 * that exceeds the account space it stops the details timer and raises SizeOverflow. Set
 * CurrentAccount before SetSpacesValues and ProtectFileManager before FillFinishStep, since both
 * read the stored fields. The chosen finish radio button is mapped to a FinishResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOSLibrary;
using DorbeVex.Common;
using DorbeVex.UI;
using SOSLibrary.TreeView;
using DorbeVex;

namespace CyveTix.Backup
{
    public class OnlineBackupStep4 : WizardSummary, ISOSWizardStep
    {
        /// <summary>
        /// Raised from OnChangeTotalSize when the added size is larger than the account space,
        /// after the details timer has been stopped.
        /// </summary>
        public event EventHandler SizeOverflow;

        /// <summary>
        /// Set only through CurrentAccount and dereferenced by SetSpacesValues, so it must be
        /// assigned before that call.
        /// </summary>
        private Account account;
        /// <summary>
        /// Set only through ProtectFileManager and handed to the base FillFinishStep overload.
        /// </summary>
        private ProtectManager protectManager;
        private System.ComponentModel.IContainer components;

        public OnlineBackupStep4()
        {
            InitializeComponent();
            SetTransparent();
        }

        public virtual string Title
        {
            get
            {
                return Resources.OnlineBackupStep4_Title;
            }
        }

        public virtual string Details
        {
            get
            {
                // Both resource formats receive the application name as their only argument; the
                // feature flag decides which text is used.
                if (Settings.Features.EnablePMU == true)
                    return string.Format(Resources.OnlineBackupStep4_Desc, Settings.Application.ApplicationName
                        );
                else
                    return string.Format(Resources.OnlineBackupStep4_Desc_NoPMU, Settings.Application.ApplicationName
                        );
            }
        }
            
        /// <summary>
        /// This methode fills the ListView with the protected files
        /// </summary>
        public void FillFinishStep()
        {
            // If ProtectFileManager was never set, this passes null to the base overload.
            FillFinishStep(protectManager);
        }

        public void SetSpacesValues()
        {
            ucUltraProgress.UsedSpace = 0;
            // Converts kilobytes to bytes, for example 500,000 KB becomes 512,000,000. The other
            // three counters are reset to zero, so only AddSpace, set later by OnChangeTotalSize,
            // is compared with this value.
            ucUltraProgress.AccountSpace = this.account.AvialableSpaceInKb * 1024;
            ucUltraProgress.AddSpace = 0;
            ucUltraProgress.UsedThisSpace = 0;

            // Update paints any pending invalid region right away, and Invalidate then queues a
            // repaint that shows the new values.
            ucUltraProgress.Update();
            ucUltraProgress.Invalidate();

            this.Update();
            this.Invalidate();
        }

        protected virtual void OnSizeOverflow()
        {
            // The delegate is null when nothing has subscribed, so it is checked before being
            // invoked.
            if (SizeOverflow != null)
                SizeOverflow(this, EventArgs.Empty);
        }
        protected override void OnChangeTotalSize(long totalSize)
        {
            // AddSpace must be stored before IsSpaceExceeded runs, because that check reads it.
            // With 2,000 against an account space of 1,500, the overflow branch runs. The base
            // call below runs in either case.
            ucUltraProgress.AddSpace = totalSize;

            if (IsSpaceExceeded)
            {
                this.timerUpdateDetails.Stop();
                OnSizeOverflow();
            }

            base.OnChangeTotalSize(totalSize);
        }

        public virtual FinishResult GetResultType
        {
            get
            {
                // Indices 0, 1 and 2 map to close, classic view and home page; any other index
                // throws NotSupportedException.
                switch (this.SelectedRadio)
                {
                    case 0:
                        return FinishResult.CloseApplication;

                    case 1:
                        return FinishResult.GoToClassicView;

                    case 2:
                        return FinishResult.GoToHomePage;

                    default:
                        throw new System.NotSupportedException();
                }
            }
        }
        protected override string SecondRadioText
        {
            get
            {
                return Resources.OnlineBackupStep4_SecondRadioText;
            }
        }

        public Account CurrentAccount
        {
            set
            {
                this.account = value;
            }
        }

        public ProtectManager ProtectFileManager
        {
            set
            {
                this.protectManager = value;
            }
        }
        public bool IsSpaceExceeded
        {
            get
            {
                // The comparison is strict, so a total exactly equal to the account space still
                // counts as fitting.
                return ucUltraProgress.AddSpace > ucUltraProgress.AccountSpace;
            }
        }

        /// <summary>
        /// The foreground color of the control.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;

                // Passes the color on to the progress control so its text matches the step.
                ucUltraProgress.ForeColor = value;
            }
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineBackupStep4));
            this.ucUltraProgress = new DorbeVex.UI.UltraProgress();
            ((System.ComponentModel.ISupportInitialize)(this.pctBackground)).BeginInit();
            this.pctBackground.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            //
            // lblDetails
            //
            resources.ApplyResources(this.lblDetails, "lblDetails");
            //
            // columnHeaderPath
            //
            resources.ApplyResources(this.columnHeaderPath, "columnHeaderPath");
            //
            // columnHeaderSize
            //
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
            //
            // columnHeaderType
            //
            resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
            //
            // columnDateModified
            //
            resources.ApplyResources(this.columnDateModified, "columnDateModified");
            //
            // lvwProtectList
            //
            resources.ApplyResources(this.lvwProtectList, "lvwProtectList");
            //
            // pctBackground
            //
            resources.ApplyResources(this.pctBackground, "pctBackground");
            //
            // rdoWizard
            //
            resources.ApplyResources(this.rdoWizard, "rdoWizard");
            //
            // rdoClassic
            //
            resources.ApplyResources(this.rdoClassic, "rdoClassic");
            //
            // rdoCloseSos
            //
            resources.ApplyResources(this.rdoCloseSos, "rdoCloseSos");
            //
            // chkRunNow
            //
            resources.ApplyResources(this.chkRunNow, "chkRunNow");
            //
            // pnlControls
            //
            resources.ApplyResources(this.pnlControls, "pnlControls");
            //
            // ucUltraProgress
            //
            this.ucUltraProgress.AccountSpace = ((long)(1073741824));
            this.ucUltraProgress.AddSpace = ((long)(1310720000));
            resources.ApplyResources(this.ucUltraProgress, "ucUltraProgress");
            this.ucUltraProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucUltraProgress.ForeColor = System.Drawing.Color.White;
            this.ucUltraProgress.GreenColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(74)))));
            this.ucUltraProgress.GreenColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(204)))), ((int)(((byte)(13)))));
            this.ucUltraProgress.Name = "ucUltraProgress";
            this.ucUltraProgress.RedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(29)))), ((int)(((byte)(1)))));
            this.ucUltraProgress.RedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(71)))), ((int)(((byte)(4)))));
            this.ucUltraProgress.UsedOtherColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.ucUltraProgress.UsedOtherColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
            this.ucUltraProgress.UsedSpace = ((long)(209715200));
            this.ucUltraProgress.UsedThisColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.ucUltraProgress.UsedThisColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.ucUltraProgress.UsedThisSpace = ((long)(157286400));
            this.Controls.Add(this.ucUltraProgress);
            this.Name = "OnlineBackupStep4";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.pctBackground, 0);
            this.Controls.SetChildIndex(this.ucUltraProgress, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctBackground)).EndInit();
            this.pctBackground.ResumeLayout(false);
            this.pctBackground.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Protected, so derived steps can reach the space bar.
        /// </summary>
        protected DorbeVex.UI.UltraProgress ucUltraProgress;
    }
}
