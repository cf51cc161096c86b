/*
 * Gives a host application one entry point to an online and local backup client: login, proxy
 * settings, protect lists, backup and restore wizards, on-demand backups, status queries and
 * account creation. The one piece of state is the account field. Login stores it only for an
 * active account, and the Authentificated check that opens most methods simply tests that it is
 * non-null, so a caller logs in first, or assigns Account, before anything else. Most methods
 * catch every exception, log through SysLog and return a ResultCode (or false), so callers see
 * failures as codes, not throws. Local backup sets are named by scheduled task, and each method
 * that takes a set parses that task's parameters to find the set's file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Windows.Forms;
using CyveTix;
using DorbeVex.Library.AuthenticationUser;
using CyveTix.Backup;
using DorbeVex.Common;
using SOSLibrary.SosClasses;
using SOSLibrary;
using CyveTix.Recovery;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.TaskSheduler;
using DorbeVex.Integration.Scheduler;
using DorbeVex.UI;
using System.Data;
using LocalBackup;
using System.Threading;
using LocalBackupLib;
using System.Runtime.InteropServices;
using DorbeVex.Library.WSClientService;
using DorbeVex.Web.UserService;


namespace DorbeVex.Api
{
    /// <summary>
    /// Instances hold their own account, but the proxy, session, recovery and scheduler state they
    /// touch lives in static Settings, AuthManager, SOSLibrary.Global and service classes, so two
    /// instances still share that state.
    /// </summary>
    public class ClientAPI
    {
        #region constructors

        /// <summary>
        /// A new instance starts unauthenticated; every method guarded by Authentificated returns
        /// UserNotAuthenticated until Login succeeds for an active account or Account is assigned.
        /// </summary>
        public ClientAPI()
        {
            account = null;
        }

        #endregion

        #region public members

        #region methods

        /// <summary>
        /// Writes all five values into the shared internet settings, applies them, then saves them;
        /// any exception is logged and turns into false, possibly after some fields were already
        /// written.
        /// </summary>
        public bool SetProxySettings(bool enableProxy, string address, int port, string username, string password)
        {
            try
            {
                Settings.InternetSettings.ProxyEnable = enableProxy;
                Settings.InternetSettings.Address = address;
                Settings.InternetSettings.Port = port;
                Settings.InternetSettings.User = username;
                Settings.InternetSettings.Password = password;
                // Applying comes before saving, so the new proxy takes effect for this process
                // even if the save that follows throws and the method returns false.
                Settings.InternetSettings.ApplyProxy();
                Settings.InternetSettings.Save();
                return true;
            }
            catch (Exception ex)
            {
                // Failure is reported only through the bool result and the log; the message names
                // a ResultCode although the method returns bool.
                SysLog.Error(ex, "SetProxySettings(bool enableProxy, string address, int port, string username, string password) = ResultCode.GeneralError");
                return false;
            }
        }

        /// <summary>
        /// Copies the current shared internet settings into the out parameters; it does not call
        /// ApplyProxy or reload anything from storage.
        /// </summary>
        public bool GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password)
        {
            try
            {
                enableProxy = Settings.InternetSettings.ProxyEnable;
                address = Settings.InternetSettings.Address;
                port = Settings.InternetSettings.Port;
                username = Settings.InternetSettings.User;
                password = Settings.InternetSettings.Password;
                return true;
            }
            catch (Exception ex)
            {
                // Every out parameter must be assigned before leaving, so the failure path fills
                // neutral defaults: false, empty strings and port 0.
                enableProxy = false;
                address = string.Empty;
                port = 0;
                username = string.Empty;
                password = string.Empty;
                SysLog.Error(ex, "GetProxySettings(bool enableProxy, string address, int port, string username, string password) = ResultCode.GeneralError");
                return false;
            }
        }  
        
        /// <summary>
        /// Authenticates against the server and returns the raw LoginResult unchanged; the side
        /// effects depend on the account status AuthManager reports after the call.
        /// </summary>
        public LoginResult Login(string login, string password)
        {
            // Applies the stored proxy settings before the network call, so authentication goes
            // through the proxy last set by SetProxySettings or loaded from settings.
            Settings.InternetSettings.ApplyProxy();
            // Exceptions from the authentication call are not caught here; Authenticate wraps this
            // method in a try and turns them into UnexpectedError.
            LoginResult authorizationResult = AuthManager.Authentication(login, password);
           
            // The status is read from AuthManager right after Authentication, so it describes this
            // attempt; it only matters when the result is OK.
            UserAccountStatus status = AuthManager.AccountStatus;
            if(authorizationResult == LoginResult.OK)
            {
                switch(status)
                {
                    // Only an active account updates the saved session, turning on auto login and
                    // recording this login name, and only this branch sets account, which makes
                    // Authentificated true.
                    case UserAccountStatus.Active:
                        Settings.Username = SOSLibrary.Global.Login;
                        Settings.Session.AutoLogin = true;
                        Settings.Session.LastLogin = login;
                        Settings.Session.Save();
                        // The account keeps the password given here; the Account object is what
                        // later calls use for the server, the database and the wizards.
                        account = new Account(login, password);
                        break;
                    // Expired, locked, cancelled and inactive accounts only log. A failed or
                    // non-active login leaves account as it was, so an earlier successful login
                    // stays in effect.
                    case UserAccountStatus.Expired:
                        SysLog.Info("Account expired");
                        break;
                    case UserAccountStatus.Locked:
                        SysLog.Info("Account locked");
                        break;
                    case UserAccountStatus.Cancelled:
                        SysLog.Info("Account cancelled");
                        break;
                    case UserAccountStatus.Inactive:
                        SysLog.Info("Account inactive");
                        break;
                    default:
                        // Catches status values not listed above and logs their lower-cased name,
                        // for example a value named Suspended would log "Account suspended".
                        string msg = string.Format("Account {0}", status.ToString().ToLower());
                        SysLog.Info(msg);
                        break;
                }
            }
            else
            {
                // A non-OK result is logged with its enum name; nothing else changes, and the same
                // value is returned to the caller.
                string msg = string.Format("Can't login because authorization result is LoginResult.{0}", authorizationResult);
                SysLog.Info(msg);
            }

            return authorizationResult;
        }

        /// <summary>
        /// Wraps Login and maps its result onto ResultCode. An OK login returns Success only for an
        /// active account; an expired one gives AccountExpired, any other AccountDisabled.
        /// </summary>
        public ResultCode Authenticate(string username, string password)
        {
            try
            {
                // Login does the work, including setting account for an active user; this method
                // only translates its outcome into ResultCode.
                LoginResult res = Login(username, password);
                // Reading AccountStatus again after Login gives the same status Login acted on,
                // since both come from the one authentication call.
                UserAccountStatus status = AuthManager.AccountStatus;
                // The password is replaced by "***" before formatting, so it never reaches the
                // log.
                string msg = string.Format("Login(string username = {0}, string password = {1}) = LoginResult.{2}",
                    username, "***", res);
                SysLog.Info(msg);
                // An OK result can still map to a failure code here, since OK only means the
                // credentials were accepted; the account status then decides.
                if (res == LoginResult.OK)
                {
                    switch (status)
                    {
                        case UserAccountStatus.Active:
                            SysLog.Info("Account active");
                            return ResultCode.Success;
                        case UserAccountStatus.Expired:
                            SysLog.Info("Account expired");
                            return ResultCode.AccountExpired;
                        case UserAccountStatus.Locked:
                            SysLog.Info("Account locked");
                            return ResultCode.AccountDisabled;
                        case UserAccountStatus.Cancelled:
                            SysLog.Info("Account cancelled");
                            return ResultCode.AccountDisabled;
                        case UserAccountStatus.Inactive:
                            SysLog.Info("Account inactive");
                            return ResultCode.AccountDisabled;
                        // A status outside the five listed cases returns Success, although Login
                        // stores account only for Active, so Authentificated can still be false
                        // after this returns.
                        default:
                            msg = string.Format("Account {0}", status);
                            SysLog.Info(msg);
                            return ResultCode.Success;
                    }
                }
                else
                    switch (res)
                    {
                        // Only the failures with a direct counterpart keep their meaning: no
                        // connection and wrong credentials; a missing server response, an unknown
                        // error and any other value all become UnexpectedError.
                        case LoginResult.NoInternetConnection:
                            return ResultCode.NoInternetConnection;
                        case LoginResult.NoServerResponse:
                            return ResultCode.UnexpectedError;
                        case LoginResult.UnknownError:
                            return ResultCode.UnexpectedError;
                        case LoginResult.WrongUsernameOrPassword:
                            return ResultCode.WrongLoginOrPassword;
                        default:
                            return ResultCode.UnexpectedError;
                    }
            }
            catch (Exception ex)
            {
                // Any exception from Login, including the authentication call itself, ends here
                // and becomes UnexpectedError; the log message carries the username but not the
                // password.
                SysLog.Error(ex, string.Format("Login failed for User [{0}]", username));
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Synchronous refresh of recovery data: it starts the GrdService for the current account
        /// and blocks the calling thread until WaitFinish returns the outcome.
        /// </summary>
        public RefreshDataResult RefreshDataFromServer()
        {
            GrdService grd = GrdService.Get(account);
            // If a refresh is already in progress, no second run is started; the caller gets
            // GrdRunning at once instead of waiting for the running one.
            if (grd.IsRuning)
            {
                return RefreshDataResult.GrdRunning;
            }

            grd.Start();
            // WaitFinish blocks; calling this from a UI thread freezes that thread until the
            // refresh ends.
            return grd.WaitFinish();
        }

        /// <summary>
        /// Asynchronous form of RefreshDataFromServer: the callbacks receive the finish result and
        /// per-part progress values, and the method returns right after starting the service.
        /// </summary>
        public void StartRefreshDataFromServer(Action<RefreshDataResult> callback, Action<int> partFinishedCallback)
        {
            GrdService grd = GrdService.Get(account);
            // The handlers are attached before the running check, so they are subscribed in both
            // branches; subscribing the same delegate on repeated calls adds it again each time.
            if (callback != null)
            {
                grd.Finish += callback;
            }
            if (partFinishedCallback != null)
            {
                grd.Progress += partFinishedCallback;
            }

            // When a refresh is already under way, the callbacks are invoked synchronously on the
            // calling thread with GrdRunning and a progress of 0, and no new run is started.
            if (grd.IsRuning)
            {
                if (callback != null)
                {
                    callback(RefreshDataResult.GrdRunning);
                }
                if (partFinishedCallback != null)
                {
                    partFinishedCallback(0);
                }
                return;
            }

            // Nothing is returned here; the outcome arrives only through the Finish handler, so a
            // caller that passes no callback learns nothing about the result.
            grd.Start();
        }

        public static void CreateTrialAccount(string firstName, string userName, string password, string email, string customerTypeCode)
        {
            throw new SosApiException("Method not implemented", null);
        }

        /// <summary>
        /// Add files and/or folders to protected files and folders lists
        /// </summary>
        /// <param name="folderList">List of folders to add</param>
        /// <param name="filesList">List of files to add</param>
        public void Protect(StringCollection folderList, StringCollection filesList)
        {
            // Uses the login of the account set by Login or the Account property. The service
            // receives the files list before the folders list, the reverse of this method's
            // parameter order.
            ProtectListsService.AddToProtectLists(account.Login, filesList, folderList);
        }

        /// <summary>
        /// Add folders to ptotected folders list
        /// </summary>
        /// <param name="foldersList">List of folders to add</param>
        public void ProtectFolders(System.Collections.Specialized.StringCollection foldersList)
        {
            // An empty collection, not null, stands for the list that is not being changed, so the
            // service always gets two collections.
            Protect(foldersList, new StringCollection()); 
        }

        /// <summary>
        /// Add files to ptotected files list
        /// </summary>
        /// <param name="filesList">List of files to add</param>
        public void ProtectFiles(System.Collections.Specialized.StringCollection filesList)
        {
            // Same pattern as ProtectFolders with the roles swapped: the folders list is empty and
            // only files are added.
            Protect(new StringCollection(), filesList); 
        }

        public void UnProtect(StringCollection folderList, StringCollection filesList)
        {
            // Mirror of Protect: removes entries from the account's protect lists, again passing
            // files before folders to the service.
            ProtectListsService.RemoveFromProtectLists(account.Login, filesList, folderList);
        }

        public void UnProtectFolder(StringCollection folderList)
        {
            // Removes only folders; an empty collection is passed for files so nothing is removed
            // from the files list.
            UnProtect(folderList, new StringCollection());
        }

        public void UnProtectFile(StringCollection fileList)
        {
            // Removes only files; the folders list passed to the service is empty.
            UnProtect(new StringCollection(), fileList);
        }

        public StringCollection GetProtectedFolders()
        {
            throw new SosApiException("Method not implemented", null);
        }

        public StringCollection GetProtectedFiles()
        {
            throw new SosApiException("Method not implemented", null);
        }

        public void RecoverFilesFromServer(StringCollection filesList, string finalDirectory)
        {
            throw new SosApiException("Method not implemented", null);
        }

        public void DeleteFilesFromServer(StringCollection filesList)
        {
            throw new SosApiException("Method not implemented", null);
        }

        /// <summary>
        /// Shows the online backup wizard modally for the current account with a caller-chosen
        /// title and maps how it closed onto ResultCode; the call blocks until the dialog is
        /// closed.
        /// </summary>
        public ResultCode LaunchOnlineBackupWizard(string titleText)
        {
            // The authentication check comes before the try, so an unauthenticated call logs and
            // returns without creating any form.
            if (!Authentificated)
            {
                SysLog.Info("LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.UserNotAuthenticated",
                    titleText);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The thread cultures are set before the form is created, so its resources and
                // formatting follow the application's configured language rather than the thread's
                // previous culture.
                SetCulture();
                WizardForm wizard = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
                wizard.TitleText = titleText;
                wizard.StartPosition = FormStartPosition.CenterScreen;
                // The factory's container is expected to be an OnlineBackupContainer; if it is
                // not, the cast throws and the catch returns UnexpectedError.
                OnlineBackupContainer bw = (OnlineBackupContainer)wizard.WizardContainer;
                bw.Account = Account;
                bw.RefreshButtonsState();
                // The account is assigned before the button state is refreshed and the tree is
                // filled, since both steps run against the account set on the line before them.
                bw.FillTreeView();
                wizard.ShowDialog();
                // The results the wizard's last page finishes with count as Success. NotFinished,
                // an explicit cancel and the close button all count as UserCancelled. A
                // FinishResult not listed here throws, and the catch turns it into UnexpectedError.
                switch (wizard.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.CloseApplication:
                    case FinishResult.GoToClassicView:
                    case FinishResult.GoToHomePage:
                        SysLog.Info("LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.Success",
                            titleText);
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                        SysLog.Info("LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.UserCancelled",
                            titleText);                        
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.GeneralError",
                    titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same flow and result mapping as the overload above, but the wizard keeps its default
        /// title because TitleText is never set.
        /// </summary>
        public ResultCode LaunchOnlineBackupWizard()
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchOnlineBackupWizard() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                SetCulture();
                WizardForm wizard = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
                wizard.StartPosition = FormStartPosition.CenterScreen;
                OnlineBackupContainer bw = (OnlineBackupContainer)wizard.WizardContainer;
                bw.Account = Account;
                bw.RefreshButtonsState();
                bw.FillTreeView();
                wizard.ShowDialog();
                switch (wizard.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.CloseApplication:
                    case FinishResult.GoToClassicView:
                    case FinishResult.GoToHomePage:
                        SysLog.Info("LaunchOnlineBackupWizard() = ResultCode.Success");
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                        SysLog.Info("LaunchOnlineBackupWizard() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch(Exception ex)
            {
                SysLog.Error(ex, "LaunchOnlineBackupWizard() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Shows the online restore wizard modally; unlike the backup wizard, the form is built
        /// from the account stored in SOSLibrary.Global.
        /// </summary>
        public ResultCode LaunchOnlineRestoreWizard(string titleText)
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.UserNotAuthenticated",
                    titleText);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                SetCulture();
                // The global account is overwritten with this instance's account before the form
                // is created, so code reading SOSLibrary.Global during the wizard sees this user.
                SOSLibrary.Global.Account = Account;
                WizardForm wizard = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(SOSLibrary.Global.Account);
                wizard.TitleText = titleText;
                wizard.StartPosition = FormStartPosition.CenterScreen;
                wizard.ShowDialog();
                wizard.Dispose();
                switch (wizard.FinishResult)
                {
                    // Only Success and GoToHomePage count as Success here; GoToClassicView counts
                    // as cancelled, while the backup wizard counts it as Success.
                    case FinishResult.Success:
                    case FinishResult.GoToHomePage:
                        SysLog.Info("LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.Success",
                            titleText);
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                    case FinishResult.GoToClassicView:
                        SysLog.Info("LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.UserCancelled",
                            titleText);
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch(Exception ex)
            {
                SysLog.Error(ex, "LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.GeneralError",
                    titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same flow and mapping as the titled overload, with the wizard's default title.
        /// </summary>
        public ResultCode LaunchOnlineRestoreWizard()
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchOnlineRestoreWizard() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                SetCulture();
                SOSLibrary.Global.Account = Account;
                WizardForm wizard = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(SOSLibrary.Global.Account);
                wizard.StartPosition = FormStartPosition.CenterScreen;
                wizard.ShowDialog();
                wizard.Dispose();
                switch (wizard.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.GoToHomePage:
                        SysLog.Info("LaunchOnlineRestoreWizard() = ResultCode.Success");
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                    case FinishResult.GoToClassicView:
                        SysLog.Info("LaunchOnlineRestoreWizard() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch(Exception ex)
            {
                SysLog.Error(ex, "LaunchOnlineRestoreWizard() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Opens the local backup wizard. A null backupSetID starts a new set; otherwise the named
        /// scheduled task is loaded for editing. Returns how the dialog ended, or why it could not
        /// open.
        /// </summary>
        public ResultCode LaunchLocalBackupWizard(string backupSetID, string titleText)
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated",
                    backupSetID, titleText);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                LocalBackupStepForm form = new LocalBackupStepForm();
                form.TitleText = titleText;
                form.StartPosition = FormStartPosition.CenterScreen;
                // Only null selects the new-set UI; an empty string is treated as a name and
                // looked up like any other.
                if (backupSetID == null)
                {                    
                    form.LoadBackupUI();
                }
                else
                {
                    // A local backup set is identified by the name of its scheduled task; a
                    // missing task returns ScheduleNotExist before any dialog is shown.
                    DorbeVex.Integration.Scheduler.Task task = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (task == null)
                    {
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist",
                            backupSetID, titleText);
                        return ResultCode.ScheduleNotExist;
                    }
                    string fileName;
                    string name;
                    // The task's parameter string holds both the set name and its backup file;
                    // only the file name is used, and the parsed name is discarded.
                    LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out name , out fileName);

                    // Editing is refused while the set's file is in use, so the wizard never opens
                    // on a file another operation holds; the form is created but never shown in
                    // that case.
                    if (LocalBackupService.IsFileBusy(fileName))
                    {
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.BackupSetFileIsBusy",
                            backupSetID, titleText);
                        return ResultCode.BackupSetFileIsBusy;
                    }
                    form.LoadEditBackupSet(task, fileName);
                }
                form.ShowDialog();
                // Exit and ShowManageLocalBackup count as Success for the local wizards;
                // GoToClassicView counts as cancelled, as in the online restore wizard.
                switch (form.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.Exit:
                    case FinishResult.ShowManageLocalBackup:
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success",
                            backupSetID, titleText);
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                    case FinishResult.GoToClassicView:
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled",
                            backupSetID, titleText);
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled",
                    backupSetID, titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same behaviour as the titled overload, without setting TitleText on the form.
        /// </summary>
        public ResultCode LaunchLocalBackupWizard(string backupSetID)
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.UserNotAuthenticated",
                    backupSetID);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                LocalBackupStepForm form = new LocalBackupStepForm();                
                form.StartPosition = FormStartPosition.CenterScreen;
                if (backupSetID == null)
                {
                    form.LoadBackupUI();
                }
                else
                {
                    DorbeVex.Integration.Scheduler.Task task = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (task == null)
                    {
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.ScheduleNotExist",
                            backupSetID);
                        return ResultCode.ScheduleNotExist;
                    }
                    string fileName;
                    string name;
                    LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out name, out fileName);

                    if (LocalBackupService.IsFileBusy(fileName))
                    {
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy",
                            backupSetID);
                        return ResultCode.BackupSetFileIsBusy;
                    }
                    form.LoadEditBackupSet(task, fileName);
                }
                form.ShowDialog();
                switch (form.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.Exit:
                    case FinishResult.ShowManageLocalBackup:
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.Success",
                            backupSetID);
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                    case FinishResult.GoToClassicView:
                        SysLog.Info("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.UserCancelled",
                            backupSetID);
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.UserCancelled",
                    backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Opens the local restore wizard: a null backupSetID shows the general restore UI, and a
        /// set name opens the restore view for that set's backup file.
        /// </summary>
        public ResultCode LaunchLocalRestoreWizard(string backupSetID, string titleText)
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated",
                    backupSetID, titleText);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                LocalBackupStepForm form = new LocalBackupStepForm();                
                form.TitleText = titleText;
                form.StartPosition = FormStartPosition.CenterScreen;
                // As with the backup wizard, only null means no set; any other value must name an
                // existing scheduled task.
                if (backupSetID == null)
                {                
                    form.LoadRestoreUI();
                }
                else
                {
                    DorbeVex.Integration.Scheduler.Task task = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if(task == null)
                    {
                        SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist",
                            backupSetID, titleText);
                        return ResultCode.ScheduleNotExist;
                    }
                    string fileName;
                    string name;                    
                    LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out name, out fileName);
                    // Unlike the backup and delete paths, restore does not check whether the file
                    // is busy before loading it.
                    form.LoadRestoreFileUI(fileName);
                }
                form.ShowDialog();
                switch (form.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.Exit:
                    case FinishResult.ShowManageLocalBackup:
                        SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success",
                            backupSetID, titleText);
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                    case FinishResult.GoToClassicView:
                        SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled",
                            backupSetID, titleText);
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.GeneralError",
                    backupSetID, titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same behaviour as the titled overload, with the form's default title.
        /// </summary>
        public ResultCode LaunchLocalRestoreWizard(string backupSetID)
        {
            if (!Authentificated)
            {
                SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.UserNotAuthenticated",
                    backupSetID);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                LocalBackupStepForm form = new LocalBackupStepForm();                
                form.StartPosition = FormStartPosition.CenterScreen;
                if (backupSetID == null)
                {
                    form.LoadRestoreUI();
                }
                else
                {
                    DorbeVex.Integration.Scheduler.Task task = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (task == null)
                    {
                        SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.ScheduleNotExist",
                            backupSetID);
                        return ResultCode.ScheduleNotExist;
                    }
                    string fileName;
                    string name;
                    LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out name, out fileName);
                    form.LoadRestoreFileUI(fileName);
                }
                form.ShowDialog();
                switch (form.FinishResult)
                {
                    case FinishResult.Success:
                    case FinishResult.Exit:
                    case FinishResult.ShowManageLocalBackup:
                        SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.Success",
                            backupSetID);
                        return ResultCode.Success;
                    case FinishResult.NotFinished:
                    case FinishResult.UserCancelled:
                    case FinishResult.UserClosedByXButton:
                    case FinishResult.GoToClassicView:
                        SysLog.Info("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.UserCancelled",
                            backupSetID);
                        return ResultCode.UserCancelled;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.GeneralError",
                    backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Lists the local backup sets as the names of the local backup scheduled tasks; on every
        /// path localBackupSets is a non-null array, empty when not authenticated or on failure.
        /// </summary>
        public ResultCode EnumerateLocalBackupSets(out string[] localBackupSets)
        {
            if (!Authentificated)
            {
                // The out array is filled before logging, because the log line reads its length
                // and contents.
                localBackupSets = new string[0];
                SysLog.Info("EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.UserNotAuthenticated",
                    localBackupSets.Length, string.Join(", ", localBackupSets));
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The array is sized from tasks.Count, so it holds exactly one name per task, in
                // the collection's order; for example three tasks give a three-element array.
                TaskCollection tasks = TaskService.GetTasksLocalBackup();
                localBackupSets = new string[tasks.Count];
                for (int i = 0; i < tasks.Count; i++)
                {
                    localBackupSets[i] = tasks[i].Name;
                }
                SysLog.Info("EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.Success",
                    localBackupSets.Length, string.Join(", ", localBackupSets));
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                // The failure path discards any partly filled array and returns an empty one, so
                // callers never see a half-filled list.
                localBackupSets = new string[0];
                SysLog.Error(ex, "EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.GeneralError",
                    localBackupSets.Length, string.Join(", ", localBackupSets));
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Starts one local backup set immediately through its scheduled task and returns once the
        /// task has been started; it does not wait for the backup to finish.
        /// </summary>
        public ResultCode BackupNowLocal(string backupSetID)
        {
            if (!Authentificated)
            {
                SysLog.Info("BackupNowLocal(string backupSetID = {0}) = ResultCode.UserNotAuthenticated",
                    backupSetID);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {                
                // Here null is rejected as InvalidInputParameters, unlike the wizards, where null
                // chooses the new-set UI.
                if(backupSetID == null)
                {
                    SysLog.Info("BackupNowLocal(string backupSetID = {0}) = ResultCode.InvalidInputParameters",
                        backupSetID);
                    return ResultCode.InvalidInputParameters;
                }
                DorbeVex.Integration.Scheduler.Task task = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                if (task == null)
                {
                    SysLog.Info("BackupNowLocal(string backupSetID = {0}) = ResultCode.ScheduleNotExist",
                        backupSetID);
                    return ResultCode.ScheduleNotExist;
                }
                string fileName;
                string name;
                // The parsed file name is used only to check that no other operation holds the
                // set's file before running.
                LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out name, out fileName);
                if (LocalBackupService.IsFileBusy(fileName))
                {
                    SysLog.Info("BackupNowLocal(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy",
                        backupSetID);
                    return ResultCode.BackupSetFileIsBusy;
                }
                // The backup runs through the scheduler task, so it uses the same parameters as a
                // scheduled run of this set.
                task.Run();
                SysLog.Info("BackupNowLocal(string backupSetID = {0}) = ResultCode.Success",
                    backupSetID);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "BackupNowLocal(string backupSetID = {0}) = ResultCode.GeneralError",
                    backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Starts an on-demand online backup for the logged-in user through the upload agent and
        /// returns at once with how the start went.
        /// </summary>
        public ResultCode BackupNowOnline()
        {
            if (!Authentificated)
            {
                SysLog.Info("BackupNowOnline() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The upload agent is started on demand. Each SOSUA start
                // result has its own ResultCode, and any other value throws and becomes
                // UnexpectedError.
                TaskService.SOSUARunResult res = TaskService.StartSOSUA(Account.Login, TaskService.SOSUARunMode.OnDemand);
                switch (res)
                {
                    case TaskService.SOSUARunResult.Success:
                        SysLog.Info("BackupNowOnline() = ResultCode.Success");
                        return ResultCode.Success;
                    case TaskService.SOSUARunResult.SOSUploagentNotFound:
                        SysLog.Info("BackupNowOnline() = ResultCode.SOSUploadagentNotFound");
                        return ResultCode.SOSUploadagentNotFound;
                    case TaskService.SOSUARunResult.BackupAlreadyRunning:
                        SysLog.Info("BackupNowOnline() = ResultCode.BackupAlreadyRunning");
                        return ResultCode.BackupAlreadyRunning;
                    case TaskService.SOSUARunResult.TempDirDelitionFailed:
                        SysLog.Info("BackupNowOnline() = ResultCode.CannotDeleteTemporaryFiles");
                        return ResultCode.CannotDeleteTemporaryFiles;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "BackupNowOnline() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports whether a local backup process is running on this machine; the answer is not
        /// tied to a particular backup set or account.
        /// </summary>
        public ResultCode GetLocalBackupStatus(out BackupStatus status)
        {
            // The status is preset so the out parameter holds BackupNotRunning on every return,
            // including the unauthenticated one, which unlike the others is not logged.
            status = BackupStatus.BackupNotRunning;
            if (!Authentificated)
            {
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The check is by process, so a local backup started by any means counts as
                // running.
                if (ProcessManager.IsSosLocalBackupRunning())
                {
                    status = BackupStatus.BackupIsRunning;
                }
                else
                {
                    status = BackupStatus.BackupNotRunning;
                }
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "Exception occured while running GetLocalBackupStatus()");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Returns the completion time of the newest completed online backup for this account,
        /// taken from the local history table.
        /// </summary>
        public ResultCode GetLastOnlineBackupTime(out DateTime lastBackupDate)
        {
            // MinValue is the out value on every path except Success, so callers should check the
            // ResultCode before using the date.
            lastBackupDate = DateTime.MinValue;
            if (!Authentificated)
            {
                SysLog.Info("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.UserNotAuthenticated",
                    lastBackupDate);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {      
                // The query keeps only rows with status Complete for this user, newest first; the
                // login fills the single ? parameter instead of being spliced into the SQL text.
                DataTable dt = DBManager.GetDataTable("select dCompleted from tbl_historymaster where tStatus = 'Complete' AND tUsername = ? ORDER BY dCompleted DESC",
                    Account.Login);
                if (dt == null)
                {
                    SysLog.Info("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.GeneralError (tbl_historymaster == null)",
                        lastBackupDate);
                    return ResultCode.UnexpectedError;
                }
                // No completed backup yields NoBackupsWerePerformed, a separate code from a query
                // failure, which returns UnexpectedError.
                if (dt.Rows.Count == 0)
                {
                    SysLog.Info("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.NoBackupsWerePerformed",
                        lastBackupDate);
                    return ResultCode.NoBackupsWerePerformed;
                }
                // Row 0 holds the latest date because of the DESC ordering; a database null in
                // that column makes the cast throw, and the catch returns UnexpectedError.
                lastBackupDate = (DateTime)dt.Rows[0][0];
                SysLog.Info("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.Success",
                    lastBackupDate);
                return ResultCode.Success;
            }
            catch(Exception ex)
            {
                SysLog.Error(ex, "GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.GeneralError",
                    lastBackupDate);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Turns a ResultCode number into a localized message: the enum member name is used as the
        /// resource key. It needs no login.
        /// </summary>
        public ResultCode GetStatusMessage(long statusID, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                // The long value is matched against the ResultCode members; a number with no
                // member yields a null name.
                errorMessage = Enum.GetName(typeof(ResultCode), statusID);
                // A null name makes GetString throw, so unknown codes end in UnexpectedError. A
                // known name without a resource entry returns Success with a null message.
                errorMessage = Resources.ResourceManager.GetString(errorMessage);
                SysLog.Info("GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.Success",
                    statusID, errorMessage);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.GeneralError",
                    statusID, errorMessage);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports the account's total online storage in bytes; -1 is the out value whenever the
        /// method does not succeed.
        /// </summary>
        public ResultCode GetTotalOnlineStorageInBytes(out long storageBytes)
        {
            storageBytes = -1;
            if(!Authentificated)
            {
                SysLog.Info("GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.UserNotAuthenticated",
                    storageBytes);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The value is kept in kilobytes and multiplied by 1024, with the long literal
                // making the product long; for example 500 KB gives 512000 bytes.
                storageBytes = Account.AvialableSpaceInKb * 1024L;
                SysLog.Info("GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.Success",
                    storageBytes);
                return ResultCode.Success;
            }
            catch(Exception ex)
            {
                SysLog.Error(ex, "GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.Success",
                    storageBytes);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports the bytes used online and the date of the recovery data the figure comes from;
        /// both outs keep -1 and MinValue unless the method succeeds.
        /// </summary>
        public ResultCode GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes, out DateTime atDate)
        {
            storageUsedBytes = -1;
            atDate = DateTime.MinValue;
            if (!Authentificated)
            {
                SysLog.Info("GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.UserNotAuthenticated",
                    storageUsedBytes, atDate);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Usage comes from recovery data loaded for this account. Until a refresh of it has
                // finished, the method returns before reading usage, and storageUsedBytes stays -1.
                RecoveryMax recMax = new RecoveryMax();
                recMax.Load(Account);
                if (!recMax.GetLastRecoveryDate(out atDate))
                {
                    SysLog.Info("GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.RefreshRecoveryDataNeverSuccessfulFinished",
                        storageUsedBytes, atDate);
                    return ResultCode.RefreshRecoveryDataNeverSuccessfulFinished;
                }                
                // Usage is read from the local recovery database, so it is as current as atDate,
                // not live from the server.
                storageUsedBytes = RecoverDB.GetTotalOnlineStorageUsedInBytes(Account);
                SysLog.Info("GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.Success",
                    storageUsedBytes, atDate);
                return ResultCode.Success;
            }
            catch(Exception ex)
            {
                SysLog.Error(ex, "GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.GeneralError",
                    storageUsedBytes, atDate);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Runs a recovery data refresh for the current account and blocks until it finishes,
        /// mapping its result onto ResultCode.
        /// </summary>
        public ResultCode RefreshRecoveryData()
        {
            if (!Authentificated)
            {
                SysLog.Info("RefreshRecoveryData() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Unlike RefreshDataFromServer, this starts the service without first checking
                // whether a refresh is already running.
                GrdService service = GrdService.Get(Account);
                service.Start();
                // WaitFinish blocks the calling thread until the service reports its result.
                RefreshDataResult result = service.WaitFinish();
                switch (result)
                {
                    case RefreshDataResult.UserCancel:
                        SysLog.Info("RefreshRecoveryData() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;
                    case RefreshDataResult.Success:
                        SysLog.Info("RefreshRecoveryData() = ResultCode.Success");
                        return ResultCode.Success;
                    case RefreshDataResult.GeneralError:
                    // Failure, a refresh already running and an unreachable server all collapse
                    // into UnexpectedError; only cancel and success keep distinct codes.
                    case RefreshDataResult.GrdRunning:
                    case RefreshDataResult.ServerNotFound:
                        SysLog.Info("RefreshRecoveryData() (RefreshDataResult={0}) = ResultCode.GeneralError", result);
                        return ResultCode.UnexpectedError;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "RefreshRecoveryData() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Deletes a local backup set: its scheduled task first, then the set's backup files. It
        /// refuses while the set's file is in use.
        /// </summary>
        public ResultCode RemoveLocalBackupSet(string backupSetID)
        {
            if (!Authentificated)
            {
                SysLog.Info("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.UserNotAuthenticated",
                    backupSetID);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                if (backupSetID == null)
                {
                    SysLog.Info("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.InvalidInputParameters",
                        backupSetID);
                    return ResultCode.InvalidInputParameters;
                }
                // Existence is checked before the task is fetched; both a missing entry and a null
                // task give ScheduleNotExist.
                if(!ScheduleOperations.ScheduledTaskExist(backupSetID))
                {
                    SysLog.Info("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.ScheduleNotExist",
                        backupSetID);
                    return ResultCode.ScheduleNotExist;
                }
                DorbeVex.Integration.Scheduler.Task task = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                if (task == null)
                {
                    SysLog.Info("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.ScheduleNotExist",
                        backupSetID);
                    return ResultCode.ScheduleNotExist;
                }

                string fileName;
                string name;
                LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out name, out fileName);
                // The busy check comes before any deletion, so a set whose file is held stays
                // untouched and BackupSetFileIsBusy is returned.
                if (LocalBackupService.IsFileBusy(fileName))
                {
                    SysLog.Info("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy",
                        backupSetID);
                    return ResultCode.BackupSetFileIsBusy;
                }
                
                // The task is deleted before the files, so if file removal fails below, the
                // scheduled task is already gone while its files remain.
                Scheduler sdlr = new Scheduler();
                sdlr.DeleteTask(backupSetID);
                try
                {                    
                    LocalBackupHelperClass lb = new LocalBackupHelperClass();
                    // Only COMException from file removal is caught here and returned as
                    // UnexpectedError; other exceptions reach the outer catch, which also returns
                    // UnexpectedError but logs the full error.
                    lb.RemoveBackupSets(fileName);
                }
                catch (COMException ex)
                {
                    SysLog.Info("Error occured while deleting backup set files.");
                    SysLog.Info(ex.Message);
                    return ResultCode.UnexpectedError;
                }
                SysLog.Info("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.Success",
                    backupSetID);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.GeneralError",
                    backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Creates a new account through the user web service and translates the service's
        /// ReturnCode into ResultCode; it does not need a login and does not sign the new user in.
        /// </summary>
        public ResultCode CreateAccount(string firstName, string userName, string password, string emailID)
        {
            try
            {
                UserService userService = new UserService();
                ReturnCode userServiceResult;
                try
                {
                    // An InvalidOperationException from this call is reported as
                    // UnknownServerResponse rather than UnexpectedError.
                    userServiceResult = userService.CreateAccount(firstName, userName, password, emailID);
                }
                catch (InvalidOperationException ex)
                {
                    SysLog.Error(ex, "CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}",
                        firstName, userName, "***", emailID);
                    return ResultCode.UnknownServerResponse;
                }
                // See ReturnCodeToResultCode for how service codes beyond the three shared ones
                // map into the account creation range.
                ResultCode result = ReturnCodeToResultCode(userServiceResult);
                SysLog.Info("CreateAccount = {0} = (int){1}", result, (int)result);
                // The password is masked as "***" in every log line this method writes.
                SysLog.Info("CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}",
                    firstName, userName, "***", emailID);
                return result;
            }
            catch (CorruptedConfigurationException ex)
            {
                // A CorruptedConfigurationException raised anywhere in the outer try maps to
                // ConfigurationError, which lets callers tell setup problems from other failures.
                SysLog.Error(ex, "CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}",
                    firstName, userName, "***", emailID);
                return ResultCode.ConfigurationError;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}",
                    firstName, userName, "***", emailID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// UI culture decides which localized resources forms load, and the culture decides number
        /// and date formatting; both come from the application settings and apply only to the
        /// current thread.
        /// </summary>
        private void SetCulture()
        {
            Thread.CurrentThread.CurrentUICulture = Settings.Application.GetCulture();
            Thread.CurrentThread.CurrentCulture = Settings.Application.GetSpecificCulture();
        }

        /// <summary>
        /// Maps a user service ReturnCode onto ResultCode. Three values map by name; all others are
        /// placed by offset into a block that starts at ResultCode.CreateAccount_Failure.
        /// </summary>
        private ResultCode ReturnCodeToResultCode(ReturnCode serverCode)
        {
            switch (serverCode)
            {
                case ReturnCode.Success:
                    return ResultCode.Success;
                case ReturnCode.UnexpectedError:
                    return ResultCode.UnexpectedError;
                case ReturnCode.InvalidParameters:
                    return ResultCode.InvalidInputParameters;
                default:
                    int serverCodeInt = (int)serverCode;
                    // Service values below 16 map to CreateAccount_Failure + value - 1, for
                    // example 5 gives CreateAccount_Failure + 4.
                    if(serverCodeInt < 16)
                        return (ResultCode)((int)ResultCode.CreateAccount_Failure + serverCodeInt - 1);
                    // From 16 upward the offset drops one more, for example 16 gives
                    // CreateAccount_Failure + 14 and 20 gives CreateAccount_Failure + 18, so 15
                    // and 16 land on neighbouring codes.
                    return (ResultCode)((int)ResultCode.CreateAccount_Failure + serverCodeInt - 2);
            }
        }
        
        #endregion

        #region properties

        /// <summary>
        /// Assigning an account here makes the instance authenticated without calling Login;
        /// assigning null logs it out for every guarded method.
        /// </summary>
        public Account Account
        {
            get { return account; }
            set { account = value; }
        }

        /// <summary>
        /// Authentication is only the presence of an account object; nothing here checks the server
        /// or the account status.
        /// </summary>
        public bool Authentificated
        {
            get { return account != null; }
        }

        /// <summary>
        /// Read from the shared application settings, so it needs neither an instance nor a login.
        /// </summary>
        public static string ProductName
        {
            get { return Settings.Application.ApplicationName; }
        }

        #endregion

        #endregion

        #region private members

        /// <summary>
        /// Null until Login succeeds for an active account or the Account setter assigns one; read
        /// through Authentificated by most public methods.
        /// </summary>
        private Account account;

        #endregion
    }
}
