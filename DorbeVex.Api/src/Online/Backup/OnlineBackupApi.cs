using System;
using System.Collections.Specialized;
using System.IO;
using SOSLibrary;
using SOSLibrary.Recovery;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;

using DorbeVex.Common;
using InternetSettings = DorbeVex.Common.Settings.InternetSettings;

using DorbeVex.Api.Online.Recover;
using DorbeVex.Api.Online.Backup;

namespace DorbeVex.Api.Online.Backup
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides API for online backup.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("571705ec-0509-11e0-b88e-001d60af2322")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OnlineBackupApi : IOnlineBackupApi
    {
        /// <summary>
        /// Gets or sets the clientApi.
        /// </summary>
        private ClientAPI clientApi = new ClientAPI();

        /// <summary>
        /// Gets account
        /// </summary>
        public Account Account { get { return clientApi.Account; } }

        //--------------------------------------------------------------------- OnlineBackupApi.connectionSpeed
        /// <summary>
        /// Gets or sets the number of connections.
        /// </summary>
        /// <remarks>
        /// It is necessary for applying backup properties. Default value is 23.
        /// </remarks>
        private int connectionSpeed = 23;

        //--------------------------------------------------------------------- OnlineBackupApi.reportsEmailAddress
        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <remarks>
        /// It is necessary for applying backup properties. Default value is <see cref="String.Empty"/>.
        /// </remarks>
        private string reportsEmailAddress = string.Empty;

        //--------------------------------------------------------------------- OnlineBackupApi.sendEmailReport
        /// <summary>
        /// Gets or sets the property indicating whether send email report or not.
        /// </summary>
        /// <remarks>
        /// It is necessary for applying backup properties. Default value is <see langword="false"/>.
        /// </remarks>
        private bool sendEmailReport;

        //--------------------------------------------------------------------- OnlineBackupApi.fileTypeFilterState
        /// <summary>
        /// Gets or sets the property indicating what filter type should be used in online backup.
        /// </summary>
        /// <remarks>
        /// It is necessary for applying backup properties. Default value is <see cref="FileTypeFilterState.NoFilter"/>.
        /// </remarks>
        private FileTypeFilterState fileTypeFilterState;

        /// <summary>
        /// Applies the stored proxy settings before any ClientAPI call, so the first sign-in
        /// already goes through the proxy.
        /// </summary>
        public OnlineBackupApi()
        {
            InternetSettings.ApplyProxy();
        }

        /// <summary>
        /// Allows the user to login.
        /// </summary>
        /// <param name="username"> Login name </param>
        /// <param name="password"> Password </param>        
        /// <remarks>     
        /// <para>To execute this method, the user must not be logged in.</para>
        /// <para>If the user successfully logs in, then it gets the access rights based on role of this user.</para>
        /// </remarks>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.AlreadyAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.InvalidLoginOrPassword"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        
        public ResultCode Login(string username, string password)
        {
            // Every failure is turned into a ResultCode, because exceptions do not cross the COM
            // boundary in a useful form.
            try
            {
                // Signing in again while signed in is refused; a caller must call Logout first to
                // switch accounts.
                if (this.Authentificated)
                {
                    return ResultCode.AlreadyAuthenticated;
                }

                // A new ClientAPI replaces the old one, so nothing from an earlier failed attempt
                // carries over into this sign-in.
                clientApi = new ClientAPI();
                return clientApi.Authenticate(username, password);
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "Login(string username, string password) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Allows the user to logout.
        /// </summary>
        /// <remarks>
        /// If the user is not logged in, then this method will do nothing.
        /// </remarks>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode Logout()
        {
            // Only the account is cleared and no remote call is made, so this always succeeds,
            // even when nobody is signed in.
            clientApi.Account = null;
            return ResultCode.Success;
        }

        /// <summary>
        /// Allows to set proxy settings using <see cref="Account"/>.
        /// </summary>
        /// <param name="enableProxy">Indicator of whether proxy is enabled or not.</param>
        /// <param name="address">Address od proxy server.</param>
        /// <param name="port">Port number for proxy server.</param>
        /// <param name="username">User for proxy server.</param>
        /// <param name="password">Password for proxy server.</param>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para>
        /// </returns>
        public ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password)
        {
            // A false result from ClientAPI only gives UnexpectedError, with no detail on which
            // value was rejected.
            if (!clientApi.SetProxySettings(enableProxy, address, port, username, password))
            {
                SysLog.Info("SetupProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// Allows to get proxy settings from <see cref="Account"/>.
        /// </summary>
        /// <param name="enableProxy">Indicator of whether proxy is enabled or not.</param>
        /// <param name="address">Address od proxy server.</param>
        /// <param name="port">Port number for proxy server.</param>
        /// <param name="username">User for proxy server.</param>
        /// <param name="password">Password for proxy server.</param>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para>
        /// </returns>
        public ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password)
        {
            // The out values come straight from ClientAPI, even when it reports failure.
            if (!clientApi.GetProxySettings(out enableProxy, out address, out port, out username, out password))
            {
                SysLog.Info("GetProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// Adds files or folders to the list of protected
        /// </summary>
        /// <param name="filesList">Files.</param>
        /// <param name="folderList">Folders.</param>
        /// <param name="errorFiles">Files which can not be protected.</param>
        /// <param name="errorFolders">Folders which can not be protected.</param>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.NothingToProtect"/>;</para>
        /// <para><see cref="ResultCode.FileOrFolderDoesNotExistOrAccessDenied"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode ProtectFilesOrFolders(string[] filesList, string[] folderList, out string[] errorFiles, out string[] errorFolders)
        {
            // The out arrays stay null unless a check fails, so null means no failures of that
            // kind, not an empty list.
            errorFiles = null;
            errorFolders = null;

            if (!Authentificated)
            {
                SysLog.Info("ProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Only a null pair is refused; two empty arrays pass and reach the protect list
                // with nothing added.
                if (filesList == null && folderList == null)
                {
                    return ResultCode.NothingToProtect;
                }

                StringCollection files = new StringCollection();
                if (filesList != null)
                {
                    files.AddRange(filesList);
                }

                StringCollection folders = new StringCollection();
                if (folderList != null)
                {
                    folders.AddRange(folderList);
                }

                StringCollection erFiles;
                StringCollection erFolders;
                // The whole call is refused if any one item fails, so nothing is added when only
                // part of the input is bad.
                if (!ItemsExistAndAccessible(files, folders, out erFiles, out erFolders))
                {
                    // Each error array is filled only when it has entries and is null otherwise.
                    if (erFiles.Count != 0)
                    {
                        errorFiles = new string[erFiles.Count];
                        erFiles.CopyTo(errorFiles, 0);
                    }
                    if (erFolders.Count != 0)
                    {
                        errorFolders = new string[erFolders.Count];
                        erFolders.CopyTo(errorFolders, 0);
                    }
                    return ResultCode.FileOrFolderDoesNotExistOrAccessDenied;
                }

                // The lists are kept per login, so every added item belongs only to the signed-in
                // account.
                ProtectListsService.AddToProtectLists(this.Account.Login, files, folders);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "ProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Adds files or folders to the list of live protected 
        /// </summary>
        /// <param name="filesList">Files.</param>
        /// <param name="folderList">Folders.</param>
        /// <param name="errorFiles">Files which can not be protected.</param>
        /// <param name="errorFolders">Folders which can not be protected.</param>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.NothingToProtect"/>;</para>
        /// <para><see cref="ResultCode.FileOrFolderDoesNotExistOrAccessDenied"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode LiveProtectFilesOrFolders(string[] filesList, string[] folderList, out string[] errorFiles, out string[] errorFolders)
        {
            // Same checks as ProtectFilesOrFolders; the out arrays stay null unless a check fails.
            errorFiles = null;
            errorFolders = null;

            if (!Authentificated)
            {
                SysLog.Info("LiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                if (filesList == null && folderList == null)
                {
                    return ResultCode.NothingToProtect;
                }

                StringCollection files = new StringCollection();
                if (filesList != null)
                {
                    files.AddRange(filesList);
                }

                StringCollection folders = new StringCollection();
                if (folderList != null)
                {
                    folders.AddRange(folderList);
                }

                StringCollection erFiles;
                StringCollection erFolders;
                // Folders are checked here, so a bad folder refuses the call even though folders
                // are not stored below.
                if (!ItemsExistAndAccessible(files, folders, out erFiles, out erFolders))
                {
                    if (erFiles.Count != 0)
                    {
                        errorFiles = new string[erFiles.Count];
                        erFiles.CopyTo(errorFiles, 0);
                    }
                    if (erFolders.Count != 0)
                    {
                        errorFolders = new string[erFolders.Count];
                        erFolders.CopyTo(errorFolders, 0);
                    }
                    return ResultCode.FileOrFolderDoesNotExistOrAccessDenied;
                }

                // An empty folder collection is passed, so only files ever reach the live protect
                // list.
                ProtectListsService.AddToLiveProtectLists(this.Account.Login, files, new StringCollection());

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "LiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Removes files or folders from the list of protected.
        /// </summary>
        /// <param name="filesList">Files.</param>
        /// <param name="folderList">Folders.</param>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.NothingToUnProtect"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode UnProtectFilesOrFolders(string[] filesList, string[] folderList)
        {
            // Unlike the protect methods, items are not checked for existence, so paths already
            // deleted from disk can still be removed.
            if (!Authentificated)
            {
                SysLog.Info("UnProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Only a null pair is refused; two empty arrays pass and reach the remove call
                // with no effect.
                if (filesList == null && folderList == null)
                {
                    return ResultCode.NothingToUnProtect;
                }

                StringCollection files = new StringCollection();
                if (filesList != null)
                {
                    files.AddRange(filesList);
                }

                StringCollection folders = new StringCollection();
                if (folderList != null)
                {
                    folders.AddRange(folderList);
                }

                ProtectListsService.RemoveFromProtectLists(this.Account.Login, files, folders);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "UnProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Removes files or folders from the list of live protected.
        /// </summary>
        /// <param name="filesList">Files.</param>
        /// <param name="folderList">Folders.</param>
        /// <returns><para>
        /// <see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.NothingToUnProtect"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode UnLiveProtectFilesOrFolders(string[] filesList, string[] folderList)
        {
            if (!Authentificated)
            {
                SysLog.Info("UnLiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                if (filesList == null && folderList == null)
                {
                    return ResultCode.NothingToUnProtect;
                }

                StringCollection files = new StringCollection();
                if (filesList != null)
                {
                    files.AddRange(filesList);
                }

                StringCollection folders = new StringCollection();
                if (folderList != null)
                {
                    folders.AddRange(folderList);
                }

                // Folders are passed as empty, matching the live protect list, which holds files
                // only.
                ProtectListsService.RemoveFromLiveProtectLists(this.Account.Login, files, new StringCollection());

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "UnLiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Gets files and folders from the list of protected items.
        /// </summary>
        /// <param name="filesList"> Protected files. </param>
        /// <param name="folderList"> Protected folders. </param>
        /// <returns>
        /// <para><see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para>
        /// </returns>
        public ResultCode GetProtectedFilesOrFolders(out string[] filesList, out string[] folderList)
        {
            // Both out arrays start as null so a caller that is not signed in, or that fails,
            // never gets stale data.
            folderList = null;
            filesList = null;

            if (!Authentificated)
            {
                SysLog.Info("GetProtectedFilesOrFolders(out string[] protectedFilesOrFolders) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                StringCollection files = ProtectListsService.GetProtectFiles(this.Account.Login);
                StringCollection folders = ProtectListsService.GetProtectFolders(this.Account.Login);
                
                // On success both arrays are non-null, so an empty list comes back as a
                // zero-length array.
                filesList = new string[files.Count];
                files.CopyTo(filesList, 0);

                folderList = new string[folders.Count];
                folders.CopyTo(folderList, 0);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetProtectedFilesOrFolders(out string[] protectedFilesOrFolders) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Gets files from the list of live protected items.
        /// </summary>
        /// <param name="filesList"> Live protected files. </param>
        /// <param name="folderList"> Always <see langword="null"/>. </param>
        /// <returns>
        /// <para><see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para>
        /// </returns>
        public ResultCode GetLiveProtectedFilesOrFolders(out string[] filesList, out string[] folderList)
        {
            // folderList is never assigned again, so it is null on every path.
            folderList = null;
            filesList = null;

            if (!Authentificated)
            {
                SysLog.Info("GetLiveProtectedFileOrFolder(out string[] protectedFilesOrFolders) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                StringCollection files = ProtectListsService.GetLiveProtectFiles(this.Account.Login);

                filesList = new string[files.Count];
                files.CopyTo(filesList, 0);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetLiveProtectedFileOrFolder(out string[] protectedFilesOrFolders) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Allows to get the date of the last online backup.
        /// </summary>
        /// <param name="lastOnlineBackupTime">Date and time of the last online backup.</param>
        /// <returns>
        /// <para><see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.NoBackupsWerePerformed"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime)
        {
            // Starts at DateTime.MinValue so an early return yields a defined value.
            lastOnlineBackupTime = new DateTime();

            if (!Authentificated)
            {
                SysLog.Info("GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.UserNotAuthenticated", lastOnlineBackupTime);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Proxy is created lazily on first use; see the Proxy property.
                lastOnlineBackupTime = Proxy.GetLastOnlineBackupTime(Account.Login);

                // MaxValue marks a missing history table and is treated as an error, not as "no
                // backups".
                if (lastOnlineBackupTime == DateTime.MaxValue)
                {
                    SysLog.Info("GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.UnexpectedError (tbl_historymaster == null)", lastOnlineBackupTime);
                    return ResultCode.UnexpectedError;
                }

                // MinValue is the marker for an account with no backups yet; a caller should check
                // the result code, not the date.
                if (lastOnlineBackupTime == DateTime.MinValue)
                {
                    SysLog.Info("GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.NoBackupsWerePerformed", lastOnlineBackupTime);
                    return ResultCode.NoBackupsWerePerformed;
                }

                SysLog.Info("GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.Success", lastOnlineBackupTime);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.UnexpectedError", lastOnlineBackupTime);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Allows to execute online backup.
        /// </summary>
        /// <returns>
        /// <para><see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.SOSUploadagentNotFound"/>;</para>
        /// <para><see cref="ResultCode.BackupAlreadyRunning"/>;</para>
        /// <para><see cref="ResultCode.NoFilesAndFoldersProtected"/>;</para>
        /// <para><see cref="ResultCode.CannotDeleteTemporaryFiles"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode RunOnlineBackup()
        {
            if (!Authentificated)
            {
                SysLog.Info("RunOnlineBackup(bool sendEmailReport) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Starts the upload agent on demand for the signed-in account; whether it started
                // is known only from the run result.
                TaskService.SOSUARunResult runResult = TaskService.StartSOSUA(Account.Login, TaskService.SOSUARunMode.OnDemand);

                switch (runResult)
                {
                    case TaskService.SOSUARunResult.Success:
                        SysLog.Info("RunOnlineBackup(bool sendEmailReport) = ResultCode.Success");
                        return ResultCode.Success;

                    case TaskService.SOSUARunResult.SOSUploagentNotFound:
                        SysLog.Info("RunOnlineBackup(bool sendEmailReport) = ResultCode.SOSUploadagentNotFound");
                        return ResultCode.SOSUploadagentNotFound;

                    case TaskService.SOSUARunResult.BackupAlreadyRunning:
                        SysLog.Info("RunOnlineBackup(bool sendEmailReport) = ResultCode.BackupAlreadyRunning");
                        return ResultCode.BackupAlreadyRunning;

                    case TaskService.SOSUARunResult.TempDirDelitionFailed:
                        SysLog.Info("RunOnlineBackup(bool sendEmailReport) = ResultCode.CannotDeleteTemporaryFiles");
                        return ResultCode.CannotDeleteTemporaryFiles;
                        
                    default:
                        // An unmapped run result throws so the catch below logs it and returns
                        // UnexpectedError, instead of reporting success for an unknown state.
                        throw new NotSupportedException();
                }

            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "RunOnlineBackup(bool sendEmailReport) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports whether the upload agent process is running on this machine; the account is not
        /// taken into account.
        /// </summary>
        public ResultCode GetOnlineBackupStatus(out OnlineBackupStatus status)
        {
            // Starts as not running so callers that are not signed in, or that hit an error, get a
            // defined value.
            status = OnlineBackupStatus.BackupIsNotRunning;

            if (!Authentificated)
            {
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                if (ProcessManager.IsSOSUARunning())
                {
                    status = OnlineBackupStatus.RunningBackup;

                }
                else
                {
                    status = OnlineBackupStatus.BackupIsNotRunning;
                }

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "Exception occured while running GetOnlineBackupStatus()");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Allows to write properties for online backup.
        /// </summary>
        /// <param name="properties"> The new online backup properties <see cref="OnlineBackupProperties"/>. </param>
        /// <returns>
        /// <para><see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.InvalidInputParameters"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode SetOnlineBackupProperties(OnlineBackupProperties properties)
        {
            if (!Authentificated)
            {
                SysLog.Info("SetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Fields are set before the account is written; if a later step throws, these
                // fields keep the new values while the account may not.
                connectionSpeed = properties.ConnectionSpeed;
                reportsEmailAddress = properties.ReportsEmailAddress;
                sendEmailReport = properties.SendEmailReport;
                fileTypeFilterState = properties.FileTypeFilterState;

                // The mask is saved even when the filter is off, so it is still there if a filter
                // is turned on later.
                Account.CustomMask = properties.FileTypeFilterExtensions;
                Account.EmailAddress = reportsEmailAddress;
                Account.SummaryEmailReport = sendEmailReport;

                // Every state other than Inclusion or Exclusion, including undefined enum values,
                // becomes FilterType.Off.
                switch (fileTypeFilterState)
                {
                    case FileTypeFilterState.InclusionFilter:
                        Account.FileTypeFilter = FilterType.Include;
                        break;
                    case FileTypeFilterState.ExclusionFilter:
                        Account.FileTypeFilter = FilterType.Exclude;
                        break;
                    default:
                        Account.FileTypeFilter = FilterType.Off;
                        break;
                }
                Account.Update();
                // Speed s is stored as 7 + 4s async threads, e.g. s = 4 gives 23;
                // GetOnlineBackupProperties reverses this.
                Global.WriteNumberOfAsyncThreads(Account.Login, 7 + connectionSpeed * 4);
                
                return ResultCode.Success;
            }
            catch (InvalidCastException ex)
            {
                SysLog.Error(ex, "SetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "SetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Allows to get properties for online backup.
        /// </summary>
        /// <param name="properties"> The new online backup properties <see cref="OnlineBackupProperties"/>. </param>
        /// <returns>
        /// <para><see cref="ResultCode.Success"/>;</para>
        /// <para><see cref="ResultCode.UserNotAuthenticated"/>;</para>
        /// <para><see cref="ResultCode.InvalidInputParameters"/>;</para>
        /// <para><see cref="ResultCode.UnexpectedError"/>.</para></returns>
        public ResultCode GetOnlineBackupProperties(out OnlineBackupProperties properties)
        {
            // Always a non-null object, even when the call fails, so callers need not check for
            // null.
            properties = new OnlineBackupProperties();

            if (!Authentificated)
            {
                SysLog.Info("GetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Reverses the 7 + 4s store with integer division, e.g. 23 threads gives (23 - 7)
                // / 4 = 4; a count not of that form rounds toward zero.
                int foundConnectionSpeed = (Global.ReadNumberOfAsyncThreads(Account.Login) - 7) / 4;
                // Overwrites the cached field on every read, so the stored thread count wins over
                // any earlier Set value.
                this.connectionSpeed = foundConnectionSpeed;
                string foundReportsEmailAddress = Account.EmailAddress;
                bool foundSendEmailReport = Account.SummaryEmailReport;
                FileTypeFilterState foundFileTypeFilter;
                switch (Account.FileTypeFilter)
                {
                    case FilterType.Include:
                        foundFileTypeFilter = FileTypeFilterState.InclusionFilter;
                        break;
                    case FilterType.Exclude:
                        foundFileTypeFilter = FileTypeFilterState.ExclusionFilter;
                        break;
                    default:
                        foundFileTypeFilter = FileTypeFilterState.NoFilter;
                        break;
                }

                // The mask is returned only while a filter is on, so a mask saved with the filter
                // off reads back empty.
                string foundFileExtensionsFilter = string.Empty;
                if (foundFileTypeFilter != FileTypeFilterState.NoFilter)
                {
                    foundFileExtensionsFilter = Account.CustomMask;
                }

                properties.ConnectionSpeed = this.connectionSpeed;
                properties.ReportsEmailAddress = foundReportsEmailAddress;
                properties.SendEmailReport = foundSendEmailReport;
                properties.FileTypeFilterState = foundFileTypeFilter;
                properties.FileTypeFilterExtensions = foundFileExtensionsFilter;

                return ResultCode.Success;
            }
            catch (InvalidCastException ex)
            {
                SysLog.Error(ex, "GetOnlineBackupProperties(OnlineBackupProperties properties) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetOnlineBackupProperties(OnlineBackupProperties properties) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Creates an instance of <see cref="IProxy"/>.
        /// </summary>
        /// <returns>Proxy.</returns>
        protected virtual IProxy CreateProxy()
        {
            // Virtual so a subclass can supply another IProxy, for example in tests.
            return new Proxy();
        }

        /// <summary>
        /// Checks accessibility and existence of files from folder list.
        /// </summary>
        /// <param name="files">Array of files to check.</param>
        /// <param name="folders">Array of folders to check.</param>
        /// <param name="errorFiles">Not existent or not accessible files.</param>
        /// <param name="errorFolders">Not existent or not accessible folders.</param>
        /// <returns>Result of existence and accessibility checking.</returns>
        private bool ItemsExistAndAccessible(StringCollection files, StringCollection folders, out StringCollection errorFiles, out StringCollection errorFolders)
        {
            errorFiles = new StringCollection();
            errorFolders = new StringCollection();
            bool result = true;
            // Any exception other than the two handled per folder aborts the whole check and
            // returns false, leaving the error lists partial.
            try
            {
                foreach (string file in files)
                {
                    // File.Exists returns false for unreadable paths and folders too, so those all
                    // land in errorFiles.
                    if (!File.Exists(file))
                    {
                        result = false;
                        errorFiles.Add(file);
                    }
                }

                foreach (string folder in folders)
                {
                    try
                    {
                        // The listing is made only to test read access and existence; the result
                        // is discarded.
                        Directory.GetFiles(folder);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        errorFolders.Add(folder);
                        SysLog.Error(ex, "Directory cannot be accessed");
                        result = false;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        errorFolders.Add(folder);
                        SysLog.Error(ex, "Folder not found");
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "General exception occured while checking files and folders for protection");
                return false;
            }

            return result;
        }

        //--------------------------------------------------------------------- OnlineBackupApi.authentificated
        /// <summary>
        /// Gets a value indicating whether user is authenticated or not.
        /// </summary>
        public bool Authentificated { get { return clientApi.Authentificated; } }

        //--------------------------------------------------------------------- OnlineBackupApi.proxy
        /// <summary>
        /// Gets or sets the proxy object.
        /// </summary>
        private IProxy proxy;

        /// <summary>
        /// Gets a value indicating the proxy.
        /// </summary>
        protected IProxy Proxy
        {
            // Created on first use and then reused for the life of this instance.
            get
            {
                if (proxy == null)
                {
                    proxy = CreateProxy();
                }

                return proxy;
            }
        }
    }
}
