/*
 * Lets the user pick a backup date and a file-name filter while a per-account index refresh runs
 * in the background. The constructor builds the controls, fills the calendar's bold dates and
 * subscribes to the service's Finish and Progress events. Dispose removes those subscriptions.
 * LoadValues starts a refresh only when the service asks for one, and Finish re-enables the
 * calendar and reloads its dates. AllowNext keeps the wizard here until no refresh is running and
 * the index is no longer stale. The next step reads the chosen filter through SearchFilter.
 */
using System;
using SOSLibrary.RecoveryInfo;
using DorbeVex.UI.ValidatorControls;
using SOSLibrary;
using SOSLibrary.SosClasses;

namespace CyveTix.Recovery
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DorbeVex.Common;
    using DorbeVex.UI;

    public class OnlineRecoveryStep1 : BaseWizardStep, ISOSWizardStep
    {
        /// <summary>
        /// Never null; the constructor's Guard rejects a null account before it is stored.
        /// </summary>
        private readonly Account account;
        private ValidationSummary ucValidationSummary;
        /// <summary>
        /// Obtained from GrdService.Get for the account. Its RefreshRequired and IsRuning flags
        /// decide LoadValues, AllowNext and the validator, and Start and Stop are driven by the
        /// wait button.
        /// </summary>
        private readonly GrdService recoveryService;
        private IContainer components;
        protected BackupCalendar mcBackups;
        protected WaitButton ucWaitButton;
        protected InfoBox lblHeader;
        /// <summary>
        /// Its only check is valWaitLoadData_OnIsValid, and ucValidationSummary evaluates it when
        /// AllowNext runs.
        /// </summary>
        private CustomValidator valWaitLoadData;
        private InfoBox lblDescription;
        /// <summary>
        /// Holds the filter and the selected date, and supplies the RTF text shown in
        /// lblDescription.
        /// </summary>
        private SearchFiles ucSearchFile;


        public OnlineRecoveryStep1(Account account)
        {
            // Must run first: the lines below use mcBackups, ucWaitButton and ucSearchFile, which
            // are created here.
            this.InitializeComponent();

            Guard.AgainstNull(account, "account");

            this.account = account;
            
            
            // жоска отключаем рисование бэкграунда, ибо для отрисовки хедера очень критично
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.SupportsTransparentBackColor | 
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);
            // The style flags must be set before this line, because WinForms rejects a BackColor
            // with alpha 0 unless SupportsTransparentBackColor is on. This also overrides the
            // SystemColors.Control set in InitializeComponent.
            this.BackColor = Color.FromArgb(0, 0, 0, 0);

            // Dates that have backups are shown bold. They are reloaded after every refresh.
            this.mcBackups.BoldedDates = SOSLibrary.SosClasses.RecoverDB.GetBackupDates(account);

            // The designer sets both pictures to null, so the real images are assigned only here.
            ucWaitButton.WaitPicture = ImageResource.WaitAjaxBig;
            ucWaitButton.ReadyPicture = ImageResource.Refresh;

            // A count of 0 gives the wait text its shape before the first Progress event arrives.
            this.ucWaitButton.TextWait = string.Format(Resources.VALSAFENCl_ProcessData, 0);
            // The clickable part is the last 6 characters of the formatted wait text. It is
            // recomputed whenever the text changes, because the file count changes the text's
            // length.
            ucWaitButton.LinkAreaWait = new LinkArea(ucWaitButton.TextWait.Length - 6, 6);

            this.recoveryService = GrdService.Get(this.account);
            // Finish and Progress may be raised off the UI thread, so both handlers marshal
            // themselves through Invoke.
            this.recoveryService.Finish += new Action<RefreshDataResult>(this.LoadRecoveryDataService_Finish);
            this.recoveryService.Progress += new Action<int>(this.recoveryDataService_PartRefreshed);
            
            // Subscribing before the direct call below means later filter edits keep the
            // description in sync.
            this.ucSearchFile.ChangedFilter += ucSearchFile_ChangedFilter;
            // Called once so the description matches the initial filter before the user changes
            // anything.
            this.ucSearchFile_ChangedFilter(new object(), new EventArgs());
        }

        /// <summary>
        /// Copies the filter's RTF description into the label. Update repaints it at once instead
        /// of waiting for the next paint cycle.
        /// </summary>
        void ucSearchFile_ChangedFilter(object sender, EventArgs e)
        {
            lblDescription.Rtf = ucSearchFile.FilterDescription;
            lblDescription.Update();
        }
        #region Свойсва страницы


        /// <summary>
        /// Read by step 2 when it loads, so it reflects the control's state at that moment.
        /// </summary>
        public Filter SearchFilter
        {
            get
            {
                return ucSearchFile.SearchFilter;
            }
        }

        public OnlineRecoveryStep2 Step2 { get; set; }

        /// <summary>
        /// Passes the colour to the header, wait button, search control and description. The
        /// calendar and validator keep their own colours.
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
                this.lblHeader.ForeColor = value;
                this.ucWaitButton.ForeColor = value;

                this.ucSearchFile.ForeColor = value;
                lblDescription.ForeColor = value;
            }
        }

        public virtual string Title
        {
            get
            {
                return Resources.OnlineRecoveryStep1_Title;
            }
        }

        public virtual string Details
        {
            get
            {
                return Resources.OnlineRecoveryStep1_Details;
            }
        }


        #endregion


        #region Реализация интерфейса IWizardStep


        /// <summary>
        /// Always returns true, so the step opens even when a refresh has just started.
        /// </summary>
        public override bool LoadValues()
        {
            // Opening the step starts an index refresh only when the service reports one is
            // needed.
            if (this.recoveryService.RefreshRequired)
            {
                this.StartUpdateRecoverData();
                this.ucWaitButton.State = WaitButton.WaitState.Wait;
            }
            return true;
        }

        public override bool AllowNext()
        {
            // The summary includes valWaitLoadData, which fails while a refresh is still running.
            if(this.ucValidationSummary.IsValid())
            {
                // Next stays blocked while the index is stale, even if no refresh is running.
                if(this.recoveryService.RefreshRequired)
                {
                    // The product name fills the message text and is also used as the caption.
                    SOSMessageBox.Show(
                        this, 
                        string.Format(Resources.MB_RecoveryInfoInconsistantData, Settings.Application.ApplicationName), 
                        Settings.Application.ApplicationName, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any other finish result leaves a running refresh alone.
        /// </summary>
        public override void ProcessFinishRequest(FinishResult finishResult)
        {
            // Skipping or leaving for the classic view stops any running refresh, the same way
            // clicking the wait button does.
            if (finishResult == FinishResult.Skip ||
               finishResult == FinishResult.GoToClassicView)
            {
                ucWaitButton_WaitClick(this, EventArgs.Empty);
            }
        }
        #endregion Реализация интерфейса IWizardStep
        

        private void mcBackups_DateSelected(object sender, DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so SelectionEnd is the single chosen date.
            this.ucSearchFile.SelectedDate = this.mcBackups.SelectionEnd;
        }

        /// <summary>
        /// Progress handler. Invoke is synchronous, so the service's thread waits until the UI text
        /// has been updated.
        /// </summary>
        private void recoveryDataService_PartRefreshed(int numberOfFilesRefreshed)
        {
            if (this.InvokeRequired)
            {
                SysLog.Info("Main.LoadRecoveryDataService_Finish Invoke Required");
                Action<int> a = this.recoveryDataService_PartRefreshed;
                this.Invoke(a, new object[]{ numberOfFilesRefreshed });
                return;
            }

            this.ucWaitButton.TextWait = string.Format(Resources.VALSAFENCl_ProcessData, numberOfFilesRefreshed);
            // Same last-6-characters rule as in the constructor. The digit count changes the
            // text's length.
            this.ucWaitButton.LinkAreaWait = new LinkArea(this.ucWaitButton.TextWait.Length - 6, 6);
        }

        /// <summary>
        /// Finish handler. It returns the button to Ready and re-enables the calendar whatever the
        /// result.
        /// </summary>
        private void LoadRecoveryDataService_Finish(RefreshDataResult result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<RefreshDataResult>(this.LoadRecoveryDataService_Finish), new object[] { result });
                return;
            }

            this.ucWaitButton.State = WaitButton.WaitState.Ready;

            this.mcBackups.Enabled = true;
            // Reloaded because the refresh may have added backup dates.
            this.mcBackups.BoldedDates = SOSLibrary.SosClasses.RecoverDB.GetBackupDates(this.account);

            // Only GeneralError shows a message. Other results finish silently.
            if(result == RefreshDataResult.GeneralError)
            {
                SOSMessageBox.Show(
                    this,
                    string.Format(Resources.MB_ErrorRefreshFromServer, Settings.Application.ApplicationName),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Lets the user start a refresh manually once the button is back in the Ready state.
        /// </summary>
        private void ucWaitButton_ReadyClick(object sender, EventArgs e)
        {
            this.StartUpdateRecoverData();
        }

        /// <summary>
        /// Also reached from ProcessFinishRequest, where it is called directly and not through a
        /// click.
        /// </summary>
        private void ucWaitButton_WaitClick(object sender, EventArgs e)
        {
            this.recoveryService.Stop();
        }

        /// <summary>
        /// Shared by LoadValues and the Ready click. Button state and the calendar are set before
        /// Start, so the UI is already locked if the service reports back quickly.
        /// </summary>
        private void StartUpdateRecoverData()
        {
            this.ucWaitButton.State = WaitButton.WaitState.Wait;
            // The calendar stays disabled until Finish, which reloads its bold dates.
            this.mcBackups.Enabled = false;
            this.recoveryService.Start();
        }
        
        private void valWaitLoadData_OnIsValid(object sender, CustomValidator.IsValidEventArgs args)
        {
            // Valid only when no refresh is in progress.
            args.IsValid = !this.recoveryService.IsRuning;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The calendar and validator are built with the components container, so disposing it in
        /// Dispose also disposes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineRecoveryStep1));
            this.lblHeader = new DorbeVex.UI.InfoBox();
            this.mcBackups = new BackupCalendar(this.components);
            this.ucWaitButton = new DorbeVex.UI.WaitButton();
            this.ucValidationSummary = new DorbeVex.UI.ValidatorControls.ValidationSummary();
            this.valWaitLoadData = new DorbeVex.UI.ValidatorControls.CustomValidator(this.components);
            this.lblDescription = new DorbeVex.UI.InfoBox();
            this.ucSearchFile = new CyveTix.Recovery.SearchFiles();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AllowBold = false;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.BorderColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.InfoImage = null;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Rtf = "{\\rtf1 On this calendar, please click a date. Only backups that were run before " +
                "and up to this date will be included in your search results.}";
            // 
            // mcBackups
            // 
            resources.ApplyResources(this.mcBackups, "mcBackups");
            this.mcBackups.MaxSelectionCount = 1;
            this.mcBackups.Name = "mcBackups";
            this.mcBackups.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(106)))), ((int)(((byte)(168)))));
            this.mcBackups.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcBackups_DateSelected);
            // 
            // ucWaitButton
            // 
            resources.ApplyResources(this.ucWaitButton, "ucWaitButton");
            this.ucWaitButton.Name = "ucWaitButton";
            this.ucWaitButton.ReadyPicture = null;
            this.ucWaitButton.State = DorbeVex.UI.WaitButton.WaitState.Ready;
            this.ucWaitButton.WaitPicture = null;
            this.ucWaitButton.WaitClick += new System.EventHandler(this.ucWaitButton_WaitClick);
            this.ucWaitButton.ReadyClick += new System.EventHandler(this.ucWaitButton_ReadyClick);
            // 
            // ucValidationSummary
            // 
            this.ucValidationSummary.ContainerControl = this;
            // 
            // valWaitLoadData
            // 
            resources.ApplyResources(this.valWaitLoadData, "valWaitLoadData");
            this.valWaitLoadData.Name = "valWaitLoadData";
            this.valWaitLoadData.OnIsValid += new DorbeVex.UI.ValidatorControls.CustomValidator.IsValidEventHandler(this.valWaitLoadData_OnIsValid);
            // 
            // lblDescription
            // 
            this.lblDescription.AllowBold = true;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.BorderColor = System.Drawing.Color.Black;
            this.lblDescription.InfoImage = null;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Rtf = "";
            // 
            // ucSearchFile
            // 
            resources.ApplyResources(this.ucSearchFile, "ucSearchFile");
            this.ucSearchFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucSearchFile.BoldLabels = false;
            this.ucSearchFile.Name = "ucSearchFile";
            this.ucSearchFile.TextBoxForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // OnlineRecoveryStep1
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ucSearchFile);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.valWaitLoadData);
            this.Controls.Add(this.ucWaitButton);
            this.Controls.Add(this.mcBackups);
            this.Controls.Add(this.lblHeader);
            resources.ApplyResources(this, "$this");
            this.Name = "OnlineRecoveryStep1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The components container exists only after InitializeComponent, hence the null check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The service outlives the wizard: a later refresh must not call this step.
            this.recoveryService.Finish -= this.LoadRecoveryDataService_Finish;
            this.recoveryService.Progress -= this.recoveryDataService_PartRefreshed;
            // The handlers are removed before the base class releases the control's handle.
            base.Dispose(disposing);
        }
        #endregion
    }
}
