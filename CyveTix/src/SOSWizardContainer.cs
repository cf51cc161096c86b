/*
 * A wizard frame that shows the current step's title and details beside a logo, holds step content
 * in pnlContainer and turns its buttons into BaseWizardContainer callbacks. SetStep reads the step
 * as ISOSWizardStep before handing it to the base class. Next and Back call OnClickNext and
 * OnClickBack. Cancel and Classic View ask for confirmation first, then call OnFinish with Skip or
 * GoToClassicView. The two text colors are kept in fields and applied to both labels again
 * whenever either color property is set. Pressing the mouse on the main panel, the button panel,
 * the labels or the icon starts a window move.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorbeVex.UI;
using DorbeVex.Common;
using CyveTix.Backup;
using CyveTix.SmartScanner;

namespace CyveTix {
    /// <summary>
    /// Base class of wizard container containing "Wizard" logo
    /// </summary>
    public class SOSWizardContainer : BaseWizardContainer {
        #region Colors
        private Color leftPanelTextColor;
        private Color titleTextColor;
        #endregion Colors

        private IContainer components = null;
        protected Panel pnlContainer;
        protected Panel pnlMain;
        private Label lblDesc;
        private Label lblTitle;
        private PictureBox pictureIcon;
        private Panel pnlButtons;
        private ColorButton btnNext;
        private SeparatorLine ucSeparatorLine;
        private Panel pnlBorder;
        private ColorButton btnBack;
        private PictureButton btnClassicView;
        private ColorButton btnCancel;
        private ColorButton btnSmartScan;

        public SOSWizardContainer () {
            // InitializeComponent must run first, because every control field used below is null
            // until it creates them.
            InitializeComponent ();

            pictureIcon.Image = ImageResource.WizardLogo;
            btnNext.Text = Resources.Buttons_Next;

            titleTextColor = RebrandManager.TextColor_OnlineBackupWizard_Header;
            leftPanelTextColor = RebrandManager.TextColor_OnlineBackupWizard_LeftPanel;
            // Runs after the designer's default White fore colors are set, so the rebrand colors
            // replace them.
            SetTextColors ();

            this.btnClassicView.ActiveImage = ImageResource.WizardClassicViewButtonActive;
            this.btnClassicView.NormalImage = ImageResource.WizardClassicViewButtonNormal;
            this.pnlMain.BackgroundImage = ImageResource.WizardBackground;
        }

        public override void SetStep(BaseWizardStep wizardStep) {
            // This is a hard cast, so any step passed here must implement ISOSWizardStep, or an
            // InvalidCastException is thrown before the labels or base.SetStep are touched.
            ISOSWizardStep step = (ISOSWizardStep)wizardStep;
            this.lblTitle.Text = step.Title;
            this.lblDesc.Text = step.Details;
            
            base.SetStep (wizardStep);
        }

        /// <summary>
        /// Finish and Next share one button, so enabling or disabling finish changes the Next
        /// button on every step.
        /// </summary>
        public override void EnableFinish (bool enable) {
            this.btnNext.Enabled = enable;
        }

        /// <summary>
        /// WizardForm passes true only on the last step; with 3 steps, index 2 gives 2 + 1 == 3 and
        /// the button shows Finish.
        /// </summary>
        public override void SetFinishText (bool isFinish) {
            this.btnNext.Text = isFinish ? Resources.Buttons_Finish : Resources.Buttons_Next;
        }

        private void SetTextColors () {
            this.lblTitle.ForeColor = titleTextColor;
            this.lblDesc.ForeColor = leftPanelTextColor;
        }

        private void btnCancel_Click (object sender, EventArgs e) {
            // Only a Yes answer ends the wizard; No leaves the current step as it is.
            if (SOSMessageBox.Show (this, Resources.MB_OnlineRecovery_YouLikeToExit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // FinishResult also names Skip as UserCancelled.
                this.OnFinish (FinishResult.Skip);
            }
        }

        private void btnPrev_Click (object sender, EventArgs e) {
            this.OnClickBack ();
        }

        private void btnNext_Click (object sender, EventArgs e) {
            this.OnClickNext ();
        }

        /// <summary>
        /// The cast needs this container's direct parent to be an OnlineBackupContainer for the
        /// Smart Scan button to work.
        /// </summary>
        private void btnSmartScan_Click (object sender, EventArgs e) {
            ((OnlineBackupContainer)this.Parent).ShowSmartScanner ();
        }

        /// <summary>
        /// Works like Cancel, but finishes with GoToClassicView after a Yes answer.
        /// </summary>
        private void btnClassicView_Click(object sender, EventArgs e) {
            if (SOSMessageBox.Show(this, Resources.MB_OnlineRecovery_YouLikeToExitToClassicView, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                this.OnFinish(FinishResult.GoToClassicView);
            }
        }

        /// <summary>
        /// Wired to MouseDown on pnlMain, pnlButtons, lblTitle, lblDesc and pictureIcon, so the
        /// window can be dragged from any of them.
        /// </summary>
        private void MoveWindow_MouseDown (object sender, MouseEventArgs e) {
            MoveWindow.HandlerMouseDown (this);
        }

        #region Properties

        public override Color TitleTextColor {
            get {
                return titleTextColor;
            }
            // Setting either color calls SetTextColors, which applies both stored colors to the
            // labels.
            set {
                titleTextColor = value;
                SetTextColors ();
            }
        }

        public override Color LeftPanelTextColor {
            get {
                return leftPanelTextColor;
            }
            set {
                leftPanelTextColor = value;
                SetTextColors ();
            }
        }

        /// <summary>
        /// Returns pnlContainer, the transparent panel inside pnlMain.
        /// </summary>
        public override Panel ContainerPanel {
            get {
                return this.pnlContainer;
            }
        }

        public override System.Windows.Forms.Button CancelButton {
            get {
                return this.btnCancel;
            }
        }

        public override System.Windows.Forms.Button BackButton {
            get {
                return this.btnBack;
            }
        }

        public override System.Windows.Forms.Button NextButton {
            get {
                return this.btnNext;
            }
        }

        /// <summary>
        /// This is not an override: only this container exposes the Smart Scan button, which sits
        /// in pnlMain rather than in the button panel.
        /// </summary>
        public System.Windows.Forms.Button SmartScannerButton {
            get {
                return this.btnSmartScan;
            }
        }

        /// <summary>
        /// Write-only; SetStep writes the same label, so a value set here lasts only until the next
        /// step change.
        /// </summary>
        public override string TitleText {
            set {
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Shares lblDesc with SetStep, so a value set here is replaced by the next step's Details.
        /// </summary>
        public override string DescriptionText {
            get {
                return this.lblDesc.Text;
            }
            set {
                this.lblDesc.Text = value;
            }
        }

        #endregion Properties


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOSWizardContainer));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new DorbeVex.UI.ColorButton();
            this.btnBack = new DorbeVex.UI.ColorButton();
            this.btnNext = new DorbeVex.UI.ColorButton();
            this.btnSmartScan = new DorbeVex.UI.ColorButton();
            this.ucSeparatorLine = new DorbeVex.UI.SeparatorLine();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnClassicView = new DorbeVex.UI.PictureButton();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.pictureIcon = new System.Windows.Forms.PictureBox();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).BeginInit();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnBack);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBack.Name = "btnBack";
            this.btnBack.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSmartScan
            // 
            resources.ApplyResources(this.btnSmartScan, "btnSmartScan");
            this.btnSmartScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSmartScan.Name = "btnSmartScan";
            this.btnSmartScan.Click += new System.EventHandler(this.btnSmartScan_Click);
            // 
            // ucSeparatorLine
            // 
            resources.ApplyResources(this.ucSeparatorLine, "ucSeparatorLine");
            this.ucSeparatorLine.Name = "ucSeparatorLine";
            this.ucSeparatorLine.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ucSeparatorLine.TabStop = false;
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.btnClassicView);
            this.pnlMain.Controls.Add(this.pnlContainer);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.lblDesc);
            this.pnlMain.Controls.Add(this.pictureIcon);
            this.pnlMain.Controls.Add(this.btnSmartScan);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
            // 
            // btnClassicView
            // 
            resources.ApplyResources(this.btnClassicView, "btnClassicView");
            this.btnClassicView.ForeColor = System.Drawing.Color.White;
            this.btnClassicView.Name = "btnClassicView";
            this.btnClassicView.Click += new System.EventHandler(this.btnClassicView_Click);
            // 
            // pnlContainer
            // 
            resources.ApplyResources(this.pnlContainer, "pnlContainer");
            this.pnlContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlContainer.Name = "pnlContainer";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
            // 
            // pictureIcon
            // 
            this.pictureIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureIcon, "pictureIcon");
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.TabStop = false;
            this.pictureIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
            // 
            // pnlBorder
            // 
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBorder.Controls.Add(this.pnlButtons);
            this.pnlBorder.Controls.Add(this.ucSeparatorLine);
            this.pnlBorder.Controls.Add(this.pnlMain);
            resources.ApplyResources(this.pnlBorder, "pnlBorder");
            this.pnlBorder.Name = "pnlBorder";
            // 
            // SOSWizardContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlBorder);
            this.Name = "SOSWizardContainer";
            resources.ApplyResources(this, "$this");
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).EndInit();
            this.pnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// When disposing is true, the designer container is released before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose ();
            }

            base.Dispose (disposing);
        }
    }
}
