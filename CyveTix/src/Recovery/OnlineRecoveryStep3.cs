/*
 * Last page of the online recovery wizard. It shows a summary of the files chosen in step 2 next
 * to a destination picker. LoadValues copies the selection list and total size from Step2, and
 * each property setter rebuilds the RTF summary. On Finish it checks and saves the destination,
 * then starts recovery with the list read from step 2 at that moment. Step2 must be assigned
 * before LoadValues or FinishWizard runs.
 */
namespace CyveTix.Recovery
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SOSLibrary;
    using SOSLibrary.Recovery;
    using DorbeVex.Common;
    using DorbeVex.UI;

    public class OnlineRecoveryStep3 : BaseWizardStep, ISOSWizardStep, IFinishStep
    {
        #region Поля и конструктор

        private Account account;
        private StringCollection recoverList;
        private long recoverSize;
        private bool canFinish;
        private IContainer components;
        protected InfoBox lblDetails;
        private OnlineRecoveryStep2 step2;
        private RecoverPath ucRecoverPath;

        public OnlineRecoveryStep3(Account account)
        {
            Guard.AgainstNull(account, "account");
            this.InitializeComponent();
            // Assigned after InitializeComponent because the setter also writes to ucRecoverPath,
            // which is null before that call.
            this.UserAccount = account;
            
            // жоска отключаем рисование бэкграунда, ибо для отрисовки хедера очень критично
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);
            this.BackColor = Color.FromArgb(0, 0, 0, 0);

            // The summary is refreshed when the page gets a parent, so it shows text before
            // LoadValues runs; with no list yet the file count reads "?".
            ParentChanged += this.Step3_ParentChanged;
            ucRecoverPath.CheckDefaultLocation();
        }


        #endregion

        #region Реализация интерфейса IFinishStep
        //Вызывается при нажатии на кнопку "Finish" в следствии это вызывает конец
        //при котором позиция страницы перемещается в начало.
        public FinishResult FinishWizard()
        {
            // Because of the &&, TrySave runs only when a path is present. The result is stored so
            // CanFinish reports it, and it stays false until the first call. Skip keeps the wizard
            // on this page.
            this.canFinish = this.AllowNext() && this.UcRecoveryPath.TrySave();

            if(!this.canFinish)
            {
                return FinishResult.Skip;
            }

            // The list is read from step 2 again here, not taken from the copy in recoverList, so
            // it reflects the tree's selection at finish time.
            RecoverStarter.RecoverFiles(
                this.account,
                this.step2.RecoverList,
                this.UcRecoveryPath.RecoveryPath,
                this.UcRecoveryPath.OriginalPathInclude);

            return FinishResult.GoToHomePage; // завершили Wizard           
        }

        public bool CanFinish
        {
            get
            {
                return this.canFinish;
            }
        }
        #endregion
        #region Свойсва страницы

        public string Title
        {
            get
            {
                return Resources.OnlineRecoveryStep3_Title;
            }
        }

        public string Details
        {
            get
            {
                return Resources.OnlineRecoveryStep3_Detaits.Replace("VALSAFEN", Settings.Application.ApplicationName);
            }
        }
        /// <summary>
        /// The {0} and {1} placeholders are filled with Replace rather than string.Format, so other
        /// braces in the RTF are left alone. The size is formatted in Kb units. Rtf is assigned
        /// only when the text has changed.
        /// </summary>
        public void UpdateDetails()
        {
            string fileCount;

            if (this.recoverList == null)
            {
                fileCount = "?";
            }
            else
            {
                fileCount = this.recoverList.Count.ToString();
            }

            string rtf = Resources.OnlineRecoveryStep3_Summary
                .Replace("{0}", DorbeVex.Library.Core.FileInfoService.SizeOfFile(this.recoverSize, DorbeVex.Library.Core.FileInfoService.DescSize.Kb))
                .Replace("{1}", fileCount);

            if (this.lblDetails.Rtf != rtf)
            {
                this.lblDetails.Rtf = rtf;
            }
        }

        #endregion 
        #region Реализация интерфейса ISOSWizardStep
        public override bool AllowNext()
        {
            // An empty destination blocks both Finish and moving forward, with a warning.
            if (this.UcRecoveryPath.RecoveryPath.Length == 0)
            {
                SOSMessageBox.Show(
                    this,
                    Resources.MB_OnlineRecovery_PleaseSelectLocation,
                    Settings.Application.ApplicationCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        //Вызывается при активации страницы
        public override bool LoadValues()
        {
            // Each assignment calls UpdateDetails, so the summary is rebuilt twice.
            this.RecoverList = this.step2.RecoverList;
            this.RecoverSize = this.step2.RecoverSize;
            return true;
        }

        #endregion
 
        #region EventHanderls
    	private void Step3_ParentChanged(object sender, EventArgs e)
    	{
    		this.UpdateDetails();
    	}
        #endregion 

        #region Свойства содержимого страницы
        public SOSLibrary.Account UserAccount
        {
            get { return this.account; }
            set
            {
                this.account = value;
                this.ucRecoverPath.UserAccount = value;
            }
        }

        public StringCollection RecoverList
        {
            get { return this.recoverList; }
            set 
            {
                this.recoverList = value;
                this.UpdateDetails();
            }
        }

        public long RecoverSize
        {
            get
            {
                return this.recoverSize;
            }
            set
            {
                this.recoverSize = value;
                this.UpdateDetails();
            }
        }

        public RecoverPath UcRecoveryPath
        {
            get { return this.ucRecoverPath; }
            set { this.ucRecoverPath = value; }
        }

        public OnlineRecoveryStep2 Step2
        {
            get { return this.step2; }
            set { this.step2 = value; }
        }


        /// <summary>
        /// The colour is passed on to the summary box and the path picker so they match the page.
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
                this.lblDetails.ForeColor = value;
                this.ucRecoverPath.ForeColor = value;
            }
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// The path picker starts with an empty path and OriginalPathInclude on, so an empty path
        /// blocks Finish until the user chooses a location.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineRecoveryStep3));
            this.lblDetails = new DorbeVex.UI.InfoBox();
            this.ucRecoverPath = new CyveTix.Recovery.RecoverPath();
            this.SuspendLayout();
            // 
            // lblDetails
            // 
            this.lblDetails.AllowBold = false;
            resources.ApplyResources(this.lblDetails, "lblDetails");
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.BorderColor = System.Drawing.Color.Black;
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDetails.ForeColor = System.Drawing.Color.White;
            this.lblDetails.InfoImage = null;
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Rtf = "";
            // 
            // ucRecoverPath
            // 
            resources.ApplyResources(this.ucRecoverPath, "ucRecoverPath");
            this.ucRecoverPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucRecoverPath.Name = "ucRecoverPath";
            this.ucRecoverPath.OriginalPathInclude = true;
            this.ucRecoverPath.RecoveryPath = "";
            // 
            // OnlineRecoveryStep3
            // 
            this.Controls.Add(this.ucRecoverPath);
            this.Controls.Add(this.lblDetails);
            resources.ApplyResources(this, "$this");
            this.Name = "OnlineRecoveryStep3";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
