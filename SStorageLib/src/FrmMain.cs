/*
 * Runs the app's signed-in workflow. The window starts on the sign-in panel, and a successful
 * sign-in saves the session settings and sets Global.Account before switching to the home panel.
 * Each home button opens a wizard as a modal dialog, and ActOn turns the wizard's FinishResult
 * into closing the window or signing out; any other result leaves the home panel showing.
 * Global.Account is set on sign-in, cleared on sign-out and passed to the online wizards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyveTix;
using CyveTix.Backup;
using DorbeVex.Common;
using DorbeVex.Library.AuthenticationUser;
using DorbeVex.UI;
using DorbeVex.UI.ValidatorControls;
using DorbeVex.UI.ValidatorControls.ConcreteConditions;
using LocalBackup;
using SOSLibrary;

namespace SStorageLib
{
    /// <summary>
    /// The main window of SStorage: the sign-in view, and the home view once a user is signed in.
    /// </summary>
    public class FrmMain : SOSForm
    {
        private Panel pnlSignIn;
        private Label lblLogin;
        private ValidatedTextBox txtLogin;
        private Label lblPassword;
        private ValidatedTextBox txtPassword;
        private ColorButton btnSignIn;
        private Panel pnlHome;
        private Label lblAccount;
        /// <summary>
        /// One button per wizard goes here. After a wizard, its FinishResult decides:
        /// CloseApplication closes the window, Logout signs out, the others return home.
        /// </summary>
        private FlowLayoutPanel pnlWizards;
        private ColorButton btnOnlineBackup;
        private ColorButton btnOnlineRecovery;
        private ColorButton btnLocalBackup;
        private ColorButton btnLocalRestore;
        private ColorButton btnSignOut;
        private ValidationSummary ucValidationSummary;

        public FrmMain()
        {
            InitializeComponent();
            TitleText = Settings.Application.ApplicationCaption;
            // Both panels fill the whole form, so visibility alone decides which one shows;
            // starting signed out hides the home panel.
            ShowHome(false);
        }

        private void ShowHome(bool signedIn)
        {
            pnlSignIn.Visible = !signedIn;
            pnlHome.Visible = signedIn;
            // Global.Account must be set before this is called with true, because the label reads
            // its Login. Signing out clears only the password, so the login stays filled in for
            // the next attempt.
            if (signedIn)
                lblAccount.Text = "Signed in as " + Global.Account.Login;
            else
                txtPassword.Text = string.Empty;
        }

        /// <summary>
        /// Only an active account signs in, and its session is saved as ClientAPI.Login saves it;
        /// otherwise the reason is shown.
        /// </summary>
        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // Nothing reaches AuthManager unless the validated login and password fields pass.
            if (!ucValidationSummary.IsValid())
                return;
            LoginResult result = AuthManager.Authentication(txtLogin.Text, txtPassword.Text);
            // An account that authenticates but is expired or disabled also fails here; GetReason
            // then takes its OK branch to pick which of those two messages to show.
            if (result != LoginResult.OK || AuthManager.AccountStatus != UserAccountStatus.Active)
            {
                SOSMessageBox.Show(this, GetReason(result), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Settings.Username = Global.Login;
            Settings.Session.AutoLogin = true;
            Settings.Session.LastLogin = txtLogin.Text;
            Settings.Session.Save();
            // This is set before ShowHome(true), which reads Login from it.
            Global.Account = new Account(txtLogin.Text, txtPassword.Text);
            ShowHome(true);
        }

        private static string GetReason(LoginResult result)
        {
            switch (result)
            {
                case LoginResult.OK:
                    // The OK case is reached only when the account is not active: Expired gets its
                    // own message, and every other status is reported as disabled.
                    return AuthManager.AccountStatus == UserAccountStatus.Expired ? Resources.AccountExpired : Resources.AccountDisabled;
                case LoginResult.WrongUsernameOrPassword:
                    return Resources.WrongLoginOrPassword;
                case LoginResult.NoInternetConnection:
                    return Resources.NoInternetConnection;
                case LoginResult.NoServerResponse:
                    return Resources.LoginServerError;
                default:
                    // Any LoginResult not listed above falls back to the generic error.
                    return Resources.UnexpectedError;
            }
        }

        private void btnLocalBackup_Click(object sender, EventArgs e)
        {
            ShowLocalWizard(form => form.LoadBackupUI());
        }

        private void btnLocalRestore_Click(object sender, EventArgs e)
        {
            ShowLocalWizard(form => form.LoadRestoreUI());
        }

        /// <summary>
        /// Opens the local wizard as ClientAPI.LaunchLocalBackupWizard does. ShowManageLocalBackup
        /// opens it again on the scheduled backups; Exit is CloseApplication.
        /// </summary>
        private void ShowLocalWizard(Action<LocalBackupStepForm> load)
        {
            FinishResult result;
            do
            {
                // Each round creates a new form, and its FinishResult is read before the using
                // block disposes it.
                using (LocalBackupStepForm form = new LocalBackupStepForm())
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    load(form);
                    form.ShowDialog(this);
                    result = form.FinishResult;
                }
                // After the first round the wizard always reopens on schedule management,
                // whichever view the button first asked for. It keeps reopening while the user
                // finishes with ShowManageLocalBackup.
                load = form => form.LoadManageScheduleUI();
            }
            while (result == FinishResult.ShowManageLocalBackup);
            ActOn(result);
        }

        private void btnSignOut_Click(object sender, EventArgs e)
        {
            // Clearing the account leaves the online wizards nothing to use until the next
            // sign-in. The saved session settings are not touched.
            Global.Account = null;
            ShowHome(false);
        }

        /// <summary>
        /// Opens the online backup wizard on the signed-in account, as ClientAPI.LaunchOnlineBackupWizard does.
        /// </summary>
        private void btnOnlineBackup_Click(object sender, EventArgs e)
        {
            WizardForm wizard = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
            OnlineBackupContainer container = (OnlineBackupContainer)wizard.WizardContainer;
            // The account is set on the container before its buttons are refreshed and its tree is
            // filled, and all three steps happen before the dialog opens.
            container.Account = Global.Account;
            container.RefreshButtonsState();
            container.FillTreeView();
            ShowWizard(wizard);
        }

        private void btnOnlineRecovery_Click(object sender, EventArgs e)
        {
            ShowWizard(OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(Global.Account));
        }

        private void ShowWizard(WizardForm wizard)
        {
            wizard.StartPosition = FormStartPosition.CenterScreen;
            using (wizard)
                wizard.ShowDialog(this);
            // Online wizards report their result through the same ActOn as the local wizard.
            ActOn(wizard.FinishResult);
        }

        private void ActOn(FinishResult result)
        {
            // Logout reuses the sign-out handler, so both paths clear the account in the same way.
            if (result == FinishResult.CloseApplication)
                Close();
            else if (result == FinishResult.Logout)
                btnSignOut_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// The four wizard buttons have no Location because pnlWizards, a flow panel, places them
        /// in the order they are added. Enter presses Sign in through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSignIn = new Panel();
            this.lblLogin = new Label();
            this.txtLogin = new ValidatedTextBox();
            this.lblPassword = new Label();
            this.txtPassword = new ValidatedTextBox();
            this.btnSignIn = new ColorButton();
            this.pnlHome = new Panel();
            this.lblAccount = new Label();
            this.pnlWizards = new FlowLayoutPanel();
            this.btnOnlineBackup = new ColorButton();
            this.btnOnlineRecovery = new ColorButton();
            this.btnLocalBackup = new ColorButton();
            this.btnLocalRestore = new ColorButton();
            this.btnSignOut = new ColorButton();
            this.ucValidationSummary = new ValidationSummary();
            // 
            // pnlSignIn
            // 
            this.pnlSignIn.Controls.AddRange(new Control[] { this.lblLogin, this.txtLogin, this.lblPassword, this.txtPassword, this.btnSignIn });
            this.pnlSignIn.Dock = DockStyle.Fill;
            this.lblLogin.Location = new Point(20, 24);
            this.lblLogin.Size = new Size(80, 20);
            this.lblLogin.Text = "Login:";
            this.txtLogin.Location = new Point(110, 20);
            this.txtLogin.Size = new Size(200, 22);
            this.txtLogin.TabIndex = 0;
            this.txtLogin.InputCondition = new LoginInputCondition();
            this.txtLogin.ValidatingCondition = new LoginValidateCondition();
            this.txtLogin.ValidatingName = "Login";
            this.lblPassword.Location = new Point(20, 58);
            this.lblPassword.Size = new Size(80, 20);
            this.lblPassword.Text = "Password:";
            this.txtPassword.Location = new Point(110, 54);
            this.txtPassword.Size = new Size(200, 22);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.InputCondition = new PasswordInputCondition();
            this.txtPassword.ValidatingCondition = new PasswordValidateCondition();
            this.txtPassword.ValidatingName = "Password";
            this.btnSignIn.Location = new Point(210, 92);
            this.btnSignIn.Size = new Size(100, 28);
            this.btnSignIn.TabIndex = 2;
            this.btnSignIn.Text = "Sign in";
            this.btnSignIn.Click += new EventHandler(this.btnSignIn_Click);
            // 
            // pnlHome
            // 
            this.pnlHome.Controls.AddRange(new Control[] { this.lblAccount, this.pnlWizards, this.btnSignOut });
            this.pnlHome.Dock = DockStyle.Fill;
            this.lblAccount.Location = new Point(20, 24);
            this.lblAccount.Size = new Size(290, 20);
            this.pnlWizards.Location = new Point(20, 50);
            this.pnlWizards.Size = new Size(290, 70);
            this.btnOnlineBackup.Size = new Size(120, 28);
            this.btnOnlineBackup.Text = "Online backup";
            this.btnOnlineBackup.Click += new EventHandler(this.btnOnlineBackup_Click);
            this.btnOnlineRecovery.Size = new Size(120, 28);
            this.btnOnlineRecovery.Text = "Online recovery";
            this.btnOnlineRecovery.Click += new EventHandler(this.btnOnlineRecovery_Click);
            this.pnlWizards.Controls.AddRange(new Control[] { this.btnOnlineBackup, this.btnOnlineRecovery, this.btnLocalBackup, this.btnLocalRestore });
            this.btnLocalBackup.Size = new Size(120, 28);
            this.btnLocalBackup.Text = "Local backup";
            this.btnLocalBackup.Click += new EventHandler(this.btnLocalBackup_Click);
            this.btnLocalRestore.Size = new Size(120, 28);
            this.btnLocalRestore.Text = "Local restore";
            this.btnLocalRestore.Click += new EventHandler(this.btnLocalRestore_Click);
            this.btnSignOut.Location = new Point(210, 126);
            this.btnSignOut.Size = new Size(100, 28);
            this.btnSignOut.Text = "Sign out";
            this.btnSignOut.Click += new EventHandler(this.btnSignOut_Click);
            // 
            // ucValidationSummary
            // 
            this.ucValidationSummary.ContainerControl = this;
            // 
            // FrmMain
            // 
            this.AcceptButton = this.btnSignIn;
            this.ClientSize = new Size(340, 174);
            this.Controls.Add(this.pnlSignIn);
            this.Controls.Add(this.pnlHome);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
