/*
 * Runs a four-page online backup wizard inside an inner wizard container built by a factory. The
 * inner container's Next, Back and Finish events come back to btnNext_Click, btnPrev_Click and
 * OnFinish, while currStep indexes the steps array. Each Next checks the current page and returns
 * early to keep the user there; the last Next writes the pages' choices to the account and may
 * start live protection and a full backup. Account must be assigned before navigation, because its
 * getter throws when unset. On Enter, missing SmartScanner settings trigger a one-time offer to
 * scan, and the files found are passed to the first page on a background thread.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using SOSLibrary;
using SOSLibrary.SosClasses;
using DorbeVex.Common;
using DorbeVex.Data;
using DorbeVex.Data.Repositories;
using DorbeVex.Library.FileSystem.SmartScanner;
using DorbeVex.UI;
using SOSLibrary.TaskSheduler;
using CyveTix.SmartScanner;

namespace CyveTix.Backup
{
    public class OnlineBackupContainer : BaseWizardContainer
    {
        /// <summary>
        /// Backing field for Account; assign through the property so the steps and
        /// SOSLibrary.Global receive the same account.
        /// </summary>
        private SOSLibrary.Account account;

        #region SmartScanner
        /// <summary>
        /// Cached scan settings, reloaded on every Enter and lazily filled by the ScanSettings
        /// property.
        /// </summary>
        private ScanSettings scanSettings;
        private ScanSettingsRepository scanSettingsRepository = new ScanSettingsRepository();
        #endregion SmartScanner

        /// <summary>
        /// Index into steps of the visible page, kept between 0 and maxStep by the Back and Next
        /// handlers.
        /// </summary>
        private int currStep;

        /// <summary>
        /// The constructor replaces this placeholder array, and the order of its entries gives the
        /// indices used by both switch statements.
        /// </summary>
        protected BaseWizardStep[] steps = new BaseWizardStep[4];
        public BaseWizardStep[] Steps
        {
            get { return steps;}            
        }

        private OnlineBackupStep1 step1 = null;

        private OnlineBackupStep2 step2 = null;

        private OnlineBackupStep3 step3 = null;

        private OnlineBackupStep4 step4 = null;

        public BaseWizardContainer ucWizardContainer;
        /// <summary>
        /// Index of the final page; IsLast compares currStep with it, so it must match the length
        /// of steps minus one.
        /// </summary>
        private int maxStep = 3;

        /// <summary>
        /// InitializeComponent must run first because it creates ucWizardContainer, which
        /// SetFinishText and the color assignments below dereference.
        /// </summary>
        public OnlineBackupContainer()
        {
            InitializeComponent();

            Enter += BackupWizardContainer_Activated;

            step1 = OnlineWizardFactory.Instance.CreateOnlineBackupStep1();
            step2 = OnlineWizardFactory.Instance.CreateOnlineBackupStep2();
            step3 = OnlineWizardFactory.Instance.CreateOnlineBackupStep3();
            step4 = OnlineWizardFactory.Instance.CreateOnlineBackupStep4();

            steps = new BaseWizardStep[] { step1, step2, step3, step4 };

            SetFinishText(false);          
            Update();
            Invalidate();

            step1.ucDirsAndFilesProtect.BackColor = Color.FromArgb(22, 82, 145);
            // A size overflow reported by either the first or the last page goes to the same
            // handler, which returns the wizard to the first page.
            step1.SizeOverflow += step1_SizeOverflow;
            step4.SizeOverflow += step1_SizeOverflow;
            // The last page reads the same protected-file selection object as the first page, so
            // its totals reflect the first page's choices.
            step4.ProtectFileManager = step1.ProtectFileManager;
            // Finish is disabled on reaching the last page, and this event is what enables it
            // again.
            step4.FinishCalculate += step4_FinishCalculate;

            ucWizardContainer.TitleTextColor = DorbeVex.Common.RebrandManager.TextColor_OnlineBackupWizard_Header;
            ucWizardContainer.LeftPanelTextColor = DorbeVex.Common.RebrandManager.TextColor_OnlineBackupWizard_LeftPanel;
            ((SOSWizardContainer)ucWizardContainer).SmartScannerButton.Visible = true;
        }

        public void RefreshButtonsState()
        {
            SetFinishText(IsLast);
            if (!IsLast) EnableFinish(true);
        }

        public void FillTreeView()
        {
            step1.FillTree();
        }

        public override void EnableFinish(bool enable)
        {
            ucWizardContainer.EnableFinish(enable);
        }

        public override void SetFinishText(bool isFinish)
        {
            ucWizardContainer.SetFinishText(isFinish);
        }

        public override void SetStep(BaseWizardStep wizardStep)
        {
            ucWizardContainer.SetStep(wizardStep);
        }


        /// <summary>
        /// Stops the first page's calculation and shows the running-space message; if the wizard is
        /// already on page 0 it stops there, otherwise it halts the last page's timer and jumps
        /// back to page 0.
        /// </summary>
        void step1_SizeOverflow(object sender, EventArgs e)
        {
            step1.StopNotWait();
            ShowRunningMessage();
            if (currStep == 0) return;
            step4.timerUpdateDetails.Stop();
            currStep = 0;
            GoToStep(currStep);
            Update();
            Invalidate();
            RefreshButtonsState();
        }

        /// <summary>
        /// Back on page 0 ends the wizard with FinishResult.Skip instead of moving. Leaving page 1
        /// shows the SmartScanner button again, which was hidden when leaving page 0.
        /// </summary>
        protected void btnPrev_Click(object sender, EventArgs e)
        {
            switch (currStep)
            {
                case 0:
                    OnFinish(FinishResult.Skip);
                    return;

                case 1:
                    ((SOSWizardContainer)ucWizardContainer).SmartScannerButton.Visible = true;
                    break;
            }

            // The last page's timer is stopped on every backward move, even when it was not the
            // page being left.
            step4.timerUpdateDetails.Stop();
            currStep--;
            GoToStep(currStep);
            RefreshButtonsState();
        }

        /// <summary>
        /// Each case either returns, which keeps the current page, or breaks to the shared advance
        /// block at the end. Case 3 breaks too, but IsLast is then true, so no advance happens.
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            switch (currStep)
            {
                case 0:
                    // Page 0 requires a selection, a finished size calculation and free space,
                    // checked in that order, and only the first failure is reported.
                    if (!step1.ExistSelectedItems())
                    {
                        SOSMessageBox.Show(
                            this,
                            Resources.MB_OnlineWizard_No_files_selected);
                        return;
                    }
                    if (step1.IsCalculating)
                    {
                        SOSMessageBox.Show(
                            this,
                            Resources.MB_OnlineWizard_Calculating_size);
                        return;
                    }
                    if (step1.IsSpaceExceeded)
                    {
                        ShowExceededMessage();
                        return;
                    }

                    step2.LoadFromAccount(account);
                    step4.FillFinishStep();
                    ((SOSWizardContainer)ucWizardContainer).SmartScannerButton.Hide();
                    break;

                case 1:
                    if (!step2.AllowNext())
                        return;
                    break;

                case 2:
                    if (!step3.AllowNext())
                        return;

                    // Builds an RTF summary for the last page: a bold heading, the selected-data
                    // text, then the second page's text stripped of its own RTF wrapper so it can
                    // be embedded, then the third page's text appended unchanged.
                    System.Text.StringBuilder s = new System.Text.StringBuilder();
                    s.Append(@"{\rtf1 \b ");
                    s.Append(Resources.SSOnlineWizard_Summary_of_your_data);
                    s.Append(@"\b0 \par ");
                    s.Append(Resources.SSOnlineWizard_of_data_selected);

                    string s1 = step2.ToString();
                    // Trace: "{\rtf1 \b X\b0 \par Y}" loses "{\rtf1 ", then every "}", then "\b0 "
                    // and "\b ", and finally "\par " becomes a space, which leaves "X Y".
                    s1 = s1.Replace("{\\rtf1 ", "");
                    s1 = s1.Replace("}", "");
                    s1 = s1.Replace("\\b0 ", "");
                    s1 = s1.Replace("\\b ", "");
                    s1 = s1.Replace("\\par ", " ");
                    // An empty page text adds no paragraph break, so no blank line appears in the
                    // summary.
                    if (s1.Length > 0)
                    {
                        s.Append(@"\par ");
                        s.Append(s1);
                    }

                    string s2 = step3.ToString();
                    if (s2.Length > 0)
                    {
                        s.Append(@"\par ");
                        s.Append(s2);
                    }

                    s.Append(@"}");

                    step4.SetDetailsFormat(s.ToString());

                    step1.CacheFileManager.StopCalc();
                    break;

                // Final page: while space is exceeded, Finish stays disabled and nothing is saved.
                // Otherwise the three pages are applied and the account is updated before any task
                // is started or OnFinish is raised.
                case 3:
                    if (step1.IsSpaceExceeded)
                    {
                        EnableFinish(false);
                        return;
                    }
                    step1.SaveProtectedList();                 
                    step2.Apply(account);
                    step3.ApplyChanges();
                    // Goes through the Account property, so an unassigned account throws here.
                    Account.Update();

                    SysLog.Info("Saving account's settings from Online Wizard...");
                        
                    // Live protection starts only when at least one protected file is listed.
                    if (step1.ucDirsAndFilesProtect.LiveProtectManager.ProtectedFilesNotSorted.Count > 0)
                        TaskService.RunLiveProtect(this, account, Settings.Session.HideTask);
                    if (step4.RunBackupNow)                         
                        SOSLibrary.TaskSheduler.TaskService.StartFullBackup(ParentForm, Account.Login);
                    
                    OnFinish(step4.GetResultType);
                    break;
            }

            // When the move lands on the last page, Finish stays disabled until the last page
            // raises FinishCalculate, and the first page's progress size becomes its total.
            if (!IsLast)
            {
                currStep++;
                GoToStep(currStep);
                RefreshButtonsState();
                if (IsLast)
                {
                    EnableFinish(false);
                    step4.TotalSize = step1.ProgressSize;
                    step4.UpdateDetails();
                }
            }
        }

        private void ShowExceededMessage()
        {
            MessageWithUpgrateLink msg_up = new MessageWithUpgrateLink(Account);
            // The available space is given in KB and scaled to bytes, so 2048 KB becomes
            // 2,097,152.
            msg_up.ShowExceeded(ParentForm, Account.AvialableSpaceInKb * 1024, step1.CacheFileManager.GetSize());
        }

        private void ShowRunningMessage()
        {
            MessageWithUpgrateLink msg_up = new MessageWithUpgrateLink(Account);
            msg_up.ShowRunning(ParentForm, Account.AvialableSpaceInKb * 1024);
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the first page is shown when the control loads.
        /// </summary>
        private void BackupWizardContainer_Load(object sender, EventArgs e)
        {
            GoToStep(0);
        }
      
        #region SmartScanner
        /// <summary>
        /// The settings are created and saved before the question is asked, so the offer appears
        /// only while nothing is stored; after either answer it does not return.
        /// </summary>
        private void BackupWizardContainer_Activated(object sender, EventArgs e)
        {
            scanSettings = scanSettingsRepository.Load();
            if (null == scanSettings)
            {
                scanSettings = scanSettingsRepository.New();
                scanSettingsRepository.Save(scanSettings);
                if (DialogResult.Yes != SOSMessageBox.Show(this,Resources.OnlineBackupContainer_BackupWizardContainer_Activated_So_Simple_File_Select_message, Resources.OnlineBackupContainer_BackupWizardContainer_Activated_So_Simple_File_Select, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                ShowSmartScannerForm(ScanSettings);
            }
        }

        /// <summary>
        /// Loads the settings, or creates new ones without saving them, only when the field is
        /// still null.
        /// </summary>
        private ScanSettings ScanSettings
        {
            get
            {
                if (null == scanSettings)
                {
                    scanSettings = scanSettingsRepository.Load() ?? scanSettingsRepository.New();
                }
                return scanSettings;
            }
        }

        /// <summary>
        /// Reads the repository afresh and ignores the cached field.
        /// </summary>
        public void ShowSmartScanner()
        {
            ShowSmartScannerForm(scanSettingsRepository.Load() ?? scanSettingsRepository.New());            
        }

        /// <summary>
        /// Places a black form at 40% opacity over the parent window and uses it as the owner of
        /// the scanner dialog. If the dialog is cancelled, the method returns before any files are
        /// passed on.
        /// </summary>
        public void ShowSmartScannerForm(ScanSettings scanSettings)
        {
            StringCollection foundFiles = new StringCollection();

            using (Form fadeForm = new Form())
            {
                fadeForm.BackColor = Color.Black;
                fadeForm.Size = ParentForm.Size;
                fadeForm.Location = ParentForm.Location;
                fadeForm.Opacity = 0.4;
                fadeForm.ShowInTaskbar = false;
                fadeForm.FormBorderStyle = FormBorderStyle.None;
                fadeForm.StartPosition = ParentForm.StartPosition;

                fadeForm.Show(ParentForm);

                using (
                    FrmSmartScanner frmSmartScanner = new FrmSmartScanner(scanSettings)
                                                          {
                                                              StartPosition = ParentForm.StartPosition,
                                                              DesktopLocation = ParentForm.DesktopLocation
                                                          })
                {
                    if (frmSmartScanner.ShowDialog(fadeForm) == DialogResult.OK)
                    {
                        foundFiles = frmSmartScanner.FoundFiles;
                    }
                    else
                    {
                        return;
                    }
                }

                {
                    // The delegate runs step1.IncludeFiles on a thread-pool thread. It is passed
                    // as the async state so that IncludeFilesDone can call EndInvoke on it.
                    Action<StringCollection> async = step1.IncludeFiles;
                    async.BeginInvoke(foundFiles, IncludeFilesDone, async);
                }
                
            }
        }

        /// <summary>
        /// Runs on the worker thread; EndInvoke rethrows any exception from IncludeFiles, which is
        /// logged rather than allowed to propagate.
        /// </summary>
        void IncludeFilesDone(IAsyncResult ar)
        {
            try
            {

                ((Action<StringCollection>)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                DorbeVex.Common.SysLog.Error(ex, "Including files from smart scanner");
            }
        }
        #endregion SmartScanner
        private void step4_FinishCalculate(object sender, EventArgs e)
        {
            EnableFinish(true);
        }

        /// <summary>
        /// Shows the page at index step, which must lie between 0 and 3. Back is hidden only on
        /// page 0, and the Finish label is reset there.
        /// </summary>
        protected virtual void GoToStep(int step)
        {
            SetStep(steps[step]);
            if (0 == step)
                SetFinishText(false);
            BackButton.Visible = (0 != step);
        }

        /// <summary>
        /// Forwards the inner container's Back event to the local handler.
        /// </summary>
        private void ucWizardContainer_ClickBack(object sender, EventArgs e)
        {
            btnPrev_Click(sender, e);
        }

        /// <summary>
        /// Forwards the inner container's Next event to the local handler.
        /// </summary>
        private void ucWizardContainer_ClickNext(object sender, EventArgs e)
        {
            btnNext_Click(sender, e);
        }

        /// <summary>
        /// Passes the inner container's Finish result on to this control's own Finish event.
        /// </summary>
        private void ucWizardContainer_Finish(object sender, FinishWizardEventArgs args)
        {
            OnFinish(args.Result);
        }

        private bool IsLast
        {
            get { return (currStep == maxStep); }
        }

        /// <summary>
        /// The setter publishes the account globally and pushes it to pages 1, 3 and 4, refreshing
        /// their space figures and page 3's settings. Page 2 reads it later, in LoadFromAccount and
        /// Apply.
        /// </summary>
        public SOSLibrary.Account Account
        {
            get
            {
                if (account == null)
                    throw new Exception("Account cannot be NULL at Backup wizard user control");
                return account;
            }
            set
            {
                account = value;
                SOSLibrary.Global.Account = account;
                step1.Account = account;
                step4.CurrentAccount = account;
                step1.SetSpacesValues();
                step4.SetSpacesValues();
                step3.Account = account;
                step3.LoadFromAccount();
            }
        }

        /// <summary>
        /// Triggers Next from code; btnNext_Click does not read its sender or arguments, so nulls
        /// are acceptable.
        /// </summary>
        public void ButtonNextClick() 
        {
            btnNext_Click(null, null);
        }

        /// <summary>
        /// Normal state image for classic view mode button
        /// </summary>
        [Description("Classic view norml button image")]
        public Image ClassicViewButtonNormal { get; set; }

        /// <summary>
        /// Normal active state image for classic view mode button
        /// </summary>
        [Description("Classic view active button image")]
        public Image ClassicViewButtonActive { get; set; }
        /// <summary>
        /// If the user has selected to start a backup immediately after the wizard has completed this property will be true
        /// </summary>
        public bool StartBackup { get { return step4.RunBackupNow; } }

        /// <summary>
        /// Each layout member below is taken from the inner container.
        /// </summary>
        public override Button CancelButton
        {
            get { return ucWizardContainer.CancelButton; }
        }

        public override Button BackButton
        {
            get { return ucWizardContainer.BackButton; }
        }

        public override Button NextButton
        {
            get { return ucWizardContainer.NextButton; }
        }

        public override Panel ContainerPanel
        {
            get { return ucWizardContainer.ContainerPanel; }
        }

        /// <summary>
        /// Setter only, because the base declares no getter.
        /// </summary>
        public override string TitleText
        {
            set { ucWizardContainer.TitleText = value;}
        }
        public override string DescriptionText
        {
            get { return ucWizardContainer.DescriptionText; }
            set { ucWizardContainer.DescriptionText = value; }
        }

        private System.ComponentModel.Container components = null;
        private System.Resources.ResourceManager resources;
        
        /// <summary>
        /// Builds the inner container through the factory, applies its localized layout from
        /// resources, and subscribes its Next, Finish and Back events before adding it to Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.resources = new System.Resources.ResourceManager(typeof (OnlineBackupContainer));
            this.ucWizardContainer = OnlineWizardFactory.Instance.CreateWizardContainer();
            this.SuspendLayout();
            // 
            // ucWizardContainer
            // 
            this.ucWizardContainer.AccessibleDescription = ((string) (resources.GetObject("ucWizardContainer.AccessibleDescription")));
            this.ucWizardContainer.AccessibleName = ((string) (resources.GetObject("ucWizardContainer.AccessibleName")));
            this.ucWizardContainer.Anchor = ((AnchorStyles) (resources.GetObject("ucWizardContainer.Anchor")));
            this.ucWizardContainer.AutoScroll = ((bool) (resources.GetObject("ucWizardContainer.AutoScroll")));
            this.ucWizardContainer.AutoScrollMargin =
                ((Size) (resources.GetObject("ucWizardContainer.AutoScrollMargin")));
            this.ucWizardContainer.AutoScrollMinSize =
                ((Size) (resources.GetObject("ucWizardContainer.AutoScrollMinSize")));
            this.ucWizardContainer.Dock = ((DockStyle) (resources.GetObject("ucWizardContainer.Dock")));
            this.ucWizardContainer.Enabled = ((bool) (resources.GetObject("ucWizardContainer.Enabled")));
            this.ucWizardContainer.Font = ((Font) (resources.GetObject("ucWizardContainer.Font")));
            this.ucWizardContainer.ImeMode = ((ImeMode) (resources.GetObject("ucWizardContainer.ImeMode")));
            this.ucWizardContainer.Location = ((Point) (resources.GetObject("ucWizardContainer.Location")));
            this.ucWizardContainer.Name = "ucWizardContainer";
            this.ucWizardContainer.RightToLeft = ((RightToLeft) (resources.GetObject("ucWizardContainer.RightToLeft")));
            this.ucWizardContainer.Size = ((Size) (resources.GetObject("ucWizardContainer.Size")));
            this.ucWizardContainer.TabIndex = ((int) (resources.GetObject("ucWizardContainer.TabIndex")));
            this.ucWizardContainer.Visible = ((bool) (resources.GetObject("ucWizardContainer.Visible")));
            this.ucWizardContainer.ClickNext += new System.EventHandler(this.ucWizardContainer_ClickNext);
            this.ucWizardContainer.Finish += new FinishWizardEventHandler(this.ucWizardContainer_Finish);
            this.ucWizardContainer.ClickBack += new System.EventHandler(this.ucWizardContainer_ClickBack);
            // 
            // OnlineBackupContainer
            // 
            this.AccessibleDescription = ((string) (resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string) (resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((Size) (resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((Size) (resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((Image) (resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucWizardContainer);
            this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
            this.Font = ((Font) (resources.GetObject("$this.Font")));
            this.ImeMode = ((ImeMode) (resources.GetObject("$this.ImeMode")));
            this.Location = ((Point) (resources.GetObject("$this.Location")));
            this.Name = "OnlineBackupContainer";
            this.RightToLeft = ((RightToLeft) (resources.GetObject("$this.RightToLeft")));
            this.Size = ((Size) (resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.BackupWizardContainer_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes components when it is set, then lets the base release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
