using System;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SOSLibrary;
using SOSLibrary.Recovery;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.SosClasses;
using DorbeVex.Common;
using InternetSettings = DorbeVex.Common.Settings.InternetSettings;
using Extensions = DorbeVex.Common.Extensions;
using DorbeVex.UI;

namespace DorbeVex.Api.Online.Recover
{
    /// <summary>
    /// Implementation of the IOnlineRecoveryApi interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("571705f3-0509-11e0-b88e-001d60af2322")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IOnlineRecoveryEvents))]
    public class OnlineRecoveryApi : IOnlineRecoveryApi
    {
        #region Fields

        protected IRecoveryProcessor recoveryProcessor;
        private ClientAPI _clientApi = new ClientAPI();

        #endregion

        #region IOnlineRecoveryApi members

        /// <summary>
        /// Creates a new instance of the OnlineRecoveryApi object.
        /// </summary>
        public OnlineRecoveryApi()
        {

            // The proxy is applied once per instance, before any server call, so the first sign-in
            // or search made by a COM client already goes through the configured proxy.
            InternetSettings.ApplyProxy();
		}

        /// <summary>
        /// Gets the account information of the authenticated user.
        /// </summary>
        public Account Account
        {
            get { return _clientApi.Account; }
        }

        /// <summary>
        /// Gets a flag indicating whether the user has been authenticated.
        /// </summary>
        public bool Authentificated
        {
            get { return _clientApi.Authentificated; }
        }

        /// <summary>
        /// Authenticates against the backup servers using the supplied credentials.
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">password</param>
        /// <returns>The result of this operation</returns>
        public ResultCode Login(string username, string password)
        {
            try
            {
                // A second sign-in while authenticated is refused rather than switching users;
                // call Logout first to sign in as someone else.
                if (Authentificated)
                {
                    SysLog.Info(ResultCode.AlreadyAuthenticated.ToString());
                    return ResultCode.AlreadyAuthenticated;
                }


                // A fresh ClientAPI is created on every sign-in attempt, so a failed attempt never
                // leaves a half-filled account from an earlier session behind.
                _clientApi = new ClientAPI();
                var rc = _clientApi.Authenticate(username, password);
                SysLog.Info(rc.ToString());
                return rc;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "Login(string username, string password) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Logs out from the backup servers.
        /// </summary>
        /// <returns>The result of this operation</returns>
        public ResultCode Logout()
        {
            // Clearing the account is all logout does here; Authentificated then reports false and
            // every call guarded by it returns UserNotAuthenticated.
            _clientApi.Account = null;

            SysLog.Info(ResultCode.Success.ToString());
            return ResultCode.Success;
        }

        /// <summary>
        /// Modify proxy settings for the client application.
        /// </summary>
        /// <param name="enableProxy">A flag indicating, whether to enable use of proxy or not.</param>
        /// <param name="address">The address (name or ip) of the proxy to use.</param>
        /// <param name="port">The address port number of the proxy to use.</param>
        /// <param name="username">If the proxy required authentification, the username to use for authentification.</param>
        /// <param name="password">The password to supply in authentification against the proxy.</param>
        /// <returns>The result of this operation</returns>
        public ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password)
        {
            if (!_clientApi.SetProxySettings(enableProxy, address, port, username, password))
            {
                SysLog.Error("SetupProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// Retrieve proxy settings for the client application.
        /// </summary>
        /// <param name="enableProxy">A flag indicating, whether the proxy supplied should be used or not.</param>
        /// <param name="address">The address (name or ip) of the proxy to use.</param>
        /// <param name="port">The address port number of the proxy to use.</param>
        /// <param name="username">If the proxy required authentification, the username to use for authentification.</param>
        /// <param name="password">The password to supply in authentification against the proxy.</param>
        /// <returns>The result of this operation</returns>
        public ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password)
        {
            if (!_clientApi.GetProxySettings(out enableProxy, out address, out port, out username, out password))
            {
                SysLog.Error("GetProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
            return ResultCode.Success;
        }

        /// <summary>
        /// Refresh local recovery cache for currently logged in user.
        /// </summary>
        /// <returns>The result of this operation</returns>
        public ResultCode RefreshRecoveryCache()
        {
            if (!Authentificated)
            {
                SysLog.Info("RefreshRecoveryCache() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                var grd = GrdService.Get(Account);
                grd.Start();
                // WaitFinish blocks the calling thread until the refresh ends, so
                // CancelRefreshRecoveryCache has to be called from another thread to have any
                // effect.
                var refreshDataResult = grd.WaitFinish();
                switch (refreshDataResult)
                {
                    case RefreshDataResult.UserCancel:
                        SysLog.Info("RefreshRecoveryCache() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;
                    case RefreshDataResult.Success:
                        SysLog.Info("RefreshRecoveryCache() = ResultCode.Success");
                        return ResultCode.Success;
                    case RefreshDataResult.GeneralError:
                    case RefreshDataResult.GrdRunning:
                    case RefreshDataResult.ServerNotFound:
                        SysLog.Info("RefreshRecoveryCache() (RefreshDataResult={0}) = ResultCode.GeneralError", refreshDataResult);
                        return ResultCode.UnexpectedError;
                    // A RefreshDataResult value not listed above throws, and the catch below turns
                    // that into UnexpectedError.
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "RefreshRecoveryCache() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Cancels the asynchronous operation to refresh local recovery cache.
        /// </summary>
        /// <returns>The result of this operation</returns>
        public ResultCode CancelRefreshRecoveryCache()
        {
            if (!Authentificated)
            {
                SysLog.Info("CancelRefreshRecoveryCache() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The service is looked up by account, so cancel reaches the same refresh that
                // RefreshRecoveryCache started for this user.
                var grdService = GrdService.Get(Account);
                var res = grdService.Stop();
                // False from Stop means no refresh was running for this account.
                if (!res) return ResultCode.NothingToStop;
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "CancelRefreshRecoveryCache() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Retrieve the list of systems for the user.
        /// </summary>
        /// <param name="systemsList">The resulting list of system names</param>
        /// <returns>The result of this operation</returns>
        public ResultCode GetSystems(out string[] systemsList)
        {
            systemsList = null;
            if (!Authentificated)
            {
                SysLog.Info(
                    "GetSystems(out string[] systemsList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                systemsList = new Proxy().GetComputersList(Account.id);
                // An empty array is still handed back through the out parameter; only the result
                // code tells the caller no computers were found.
                if (systemsList.Length == 0)
                {
                    return ResultCode.NoSystemsFound;
                }
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetSystems(out string[] systemsList) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Gets the recovery elements.
        /// </summary>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="useFilter">if set to <c>true</c> [use filter].</param>
        /// <param name="recoveryItemList">The resulting list of recovery items.</param>
        /// <param name="properties">The filter properties.</param>
        /// <returns>Result code</returns>
        public ResultCode GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList, OnlineRecoveryProperties properties)
        {

            recoveryItemList = null;
            if (!Authentificated)
            {
                SysLog.Info(
                    "GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Without the filter flag an empty Filter is used, so the search falls back to the
                // Filter defaults for name, dates and size.
                Filter searchFilter = new Filter();

                if (useFilter)
                {
                    searchFilter = FillSearchFilter(properties);
                }

                recoveryItemList = GetFilesFromDB(systemName, searchFilter);

                ResultCode result;
                // GetFilesFromDB returns null, not an empty array, when nothing matches, so both
                // cases are checked.
                if (recoveryItemList == null || recoveryItemList.Length==0)
                {
                    if (useFilter)
                    {
                        // When the filtered search is empty, an unfiltered search tells the two
                        // cases apart: no files at all means the computer is unknown, otherwise
                        // the filter simply matched nothing.
                        string[] unfilteredFiles = GetFilesFromDB(systemName, new Filter());
                        if (unfilteredFiles == null || unfilteredFiles.Length == 0)
                        {
                            result = ResultCode.SystemDoesNotExist;
                        }
                        else
                        {
                            result = ResultCode.NoFilesFound;
                        }
                    }
                    else
                    {
                        result = ResultCode.SystemDoesNotExist;
                    }
                }
                else
                    result = ResultCode.Success;

                return result;
            }
            catch (InvalidCastException ex)
            {
                SysLog.Error(ex, "GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Gets the file version info.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="fileVersions">The file versions.</param>
        /// <returns>Result code</returns>
        public ResultCode GetFileVersionInfo(string filePath, string systemName, out FileVersion[] fileVersions)
        {
            fileVersions = null;
            if (!Authentificated)
            {
                SysLog.Info(
                    "GetFileVersionInfo(string filePath, string systemName, out FileVersion fileVersions) = "
                    + "ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // A null array comes back with Success when the version table itself is null; an
                // empty array when the file has no rows.
                fileVersions = GetFileVersionsFromDB(systemName, filePath);
                return ResultCode.Success;
            }
            catch (InvalidCastException ex)
            {
                SysLog.Error(ex, "GetFileVersionInfo(string filePath, string systemName, out FileVersion fileVersions) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "GetFileVersionInfo(string filePath, string systemName, out FileVersion fileVersions) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Each entry costs one server request for its metadata; entries whose metadata comes back
        /// empty are dropped, so the result can be shorter than the input.
        /// </summary>
        protected virtual StringCollection CreateFilesListFromDB(RecoveryFileInfo[] filesList)
        {
            StringCollection files = new StringCollection();

            foreach(RecoveryFileInfo item in filesList)
            {
                //Open database link and write correct string into files collection
                string path = item.FilePath;
                string systemName = item.SystemName;
                int version = item.FileVersionID;

                Proxy proxy = new Proxy();
                // Metadata is looked up by login name, while the other queries use the account id.
                string file = proxy.GetFileMetadataFromDatabase(Account.Login, systemName, path, version);
                if(file!=string.Empty)
                    files.Add(file);
            }
            return files;
        }

        protected virtual void CreateRecoveryProcessor(RecoveryFileInfo[] filesList, string recoveryPath, bool includeOriginalPath)
        {
            //Generate correct list of files basing on RecoveryFileInfo[]
            StringCollection files = CreateFilesListFromDB(filesList);
            
            //Start recover processor with correct list of files
            recoveryProcessor = new RecoveryProcessor(Account, files, recoveryPath,
           	                                    includeOriginalPath, OverrideFileCallback);
        }
     
        /// <summary>
        /// Recovers the files or folders.
        /// </summary>
        /// <param name="filesList">The files list.</param>
        /// <param name="foldersList">The folders list.</param>
        /// <param name="recoveryPath">The recovery path.</param>
        /// <param name="includeOriginalPath">if set to <c>true</c> [include original path].</param>
        /// <returns></returns>
        public ResultCode RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath)
        {
            if (!Authentificated)
            {
                SysLog.Info("RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath" +
                    ") = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                //Protect from Empty collection
                StringCollection files = CreateFilesListFromDB(filesList);
                // The files list is only built here to reject input with no resolvable files;
                // CreateRecoveryProcessor builds it again.
                if(files.Count==0)
                {
                    return ResultCode.InvalidInputParameters;
                }

                //Create new recovery process
                CreateRecoveryProcessor(filesList, recoveryPath, includeOriginalPath);

                if(recoveryProcessor==null)
                {
                    return ResultCode.UnexpectedError;
                }

                //Subscribe to events
                recoveryProcessor.RecoveryError += recoverProcess_RecoveryError;
                // Each call has its own processor, so each event is forwarded once.
                recoveryProcessor.RecoveryItemStart += recoverProcess_RecoveryItemStart;
                recoveryProcessor.RecoveryItemSuccess += recoverProcess_RecoveryItemSuccess;
                recoveryProcessor.RecoveryProgress += recoverProcess_RecoveryProgress;
                recoveryProcessor.Finish += recoverProcess_Finish;

                // Run returns only after recovery ends; the forwarded events fire while it runs.
                RecoverResult recoverResult = recoveryProcessor.Run();
                
                switch (recoverResult)
                {
                    case RecoverResult.Aborted:
                        return ResultCode.UserCancelled;
                    case RecoverResult.FatalError:
                        return ResultCode.UnexpectedError;
                    // Every result other than Aborted and FatalError counts as success, including
                    // partial results.
                    default:
                        return ResultCode.Success;
                }
            }
            catch (InvalidCastException ex)
            {
                SysLog.Error(ex, "RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "Exception occured while running GetBackupStatus()");
                return ResultCode.UnexpectedError;
            }
        }

        protected OverrideAction OverrideFileCallback(string fileName)
        {
            // Every existing file at the target gets OverrideChoice; no per-file decision is made
            // here.
            return OverrideAction.OverrideChoice;
        }
        
        #endregion

        /// <summary>
        /// Fills the search filter.
        /// </summary>
        /// <param name="properties">The properties.</param>
        /// <returns>The search filter</returns>
        /// <exception cref="InvalidCastException">Cast exception</exception>
        private Filter FillSearchFilter(OnlineRecoveryProperties properties)
        {
            Filter result = new Filter();

            string fileName = properties.FileNameTemplate;
            // Start date and lower size bound come from a new Filter's defaults; the caller only
            // sets the upper date, and an unset one (MinValue) is the Filter's default too.
            DateTime firstBackupDate = result.FirstDate;
            DateTime lastBackupDate = properties.BackupDate == DateTime.MinValue ? result.LastDate : properties.BackupDate;
            int size = properties.SizeKB;
            int minSize = result.MinSize;
            long maxSize = result.MaxSize;
            string condition = string.Empty;
            if(properties.Condition!=null)
                condition = properties.Condition;
            string extension = ".*";
            // An extension without a leading dot gets one: "txt" becomes ".txt". No extension
            // leaves ".*", which GetFilesFromDB treats as matching any type.
            if (properties.Extension != null && properties.Extension!=string.Empty)
            {
               extension = properties.Extension;
                if (extension[0] != '.')
                    extension = "." + extension;
            }

            result.FileNamePart = fileName;
            result.FileType = extension;
            result.FirstDate = firstBackupDate;
            result.LastDate = lastBackupDate;
            // A size of zero means no size limit, whatever the condition is.
            if (size == 0)
            {
                result.MinSize = minSize;
                result.MaxSize = maxSize;
            }
            else
            {
                switch (condition)
                {
                    case "=":
                        result.MinSize = size;
                        result.MaxSize = size;
                        break;
                    case ">":
                        result.MinSize = size;
                        result.MaxSize = maxSize;
                        break;
                    case "<":
                        result.MinSize = minSize;
                        // Strictly less than: with SizeKB 100 the range ends at 99. The size is
                        // copied as given, with no conversion from kilobytes.
                        result.MaxSize = size - 1;
                        break;
                    default:
                        // An unknown or empty condition with a non-zero size is rejected; callers
                        // map this exception to InvalidInputParameters.
                        throw new InvalidCastException();
                }
            }
            return result;
        }

        #region Database queries

        /// <summary>
        /// Fills the files from Db.
        /// </summary>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="searchFilter">The search filter.</param>
        /// <returns></returns>
        private string[] GetFilesFromDB(string systemName, Filter searchFilter)
        {

            // Builds a LIKE pattern after escaping the user text: name "rep" with type ".doc"
            // gives "%rep%.doc", and any type gives "%rep%".
            string search = searchFilter.FileType == ".*"
                                ? string.Format("%{0}%", Extensions.SqlLike(searchFilter.FileNamePart))
                                : string.Format("%{0}%{1}", Extensions.SqlLike(searchFilter.FileNamePart),
                                                Extensions.SqlLike(searchFilter.FileType));
            // The last date is pushed to 23:59:59 so files backed up during that day are included.
            // This changes the caller's Filter, so passing the same Filter twice moves the date
            // further each time.
            searchFilter.LastDate = searchFilter.LastDate.AddHours(23).AddMinutes(59).AddSeconds(59);

            StringCollection result = RecoverDB.GetFilesForSystemFiltered(systemName, Account.id, searchFilter, search);
            if (result.Count == 0)
            {
                return null;
            }

            string[] res = new string[result.Count];
            result.CopyTo(res, 0);
            return res;
        }
        /// <summary>
        /// Fills the file version list from Db.
        /// </summary>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns>Array of FileVersion structs</returns>
        private FileVersion[] GetFileVersionsFromDB(string systemName, string filePath)
        {
            DataTable fileVersions = RecoverDB.GetFileVersions(systemName, filePath, Account.id);
            if (fileVersions == null)
            {
                SysLog.Info("GetFileVersionFromDB(systemName = [{0}], " +
                    "string filePath = [{1}])", systemName, filePath);
                return null;
            }
            FileVersion[] result = new FileVersion[fileVersions.Rows.Count];
            for (int i = 0; i < fileVersions.Rows.Count; i++)
            {
                FileVersion fileVersion = new FileVersion();
                // Columns are read back as text and parsed; a value that does not parse throws
                // FormatException, which the caller reports as UnexpectedError.
                fileVersion.FileVersionID = int.Parse(fileVersions.Rows[i]["nVer"].ToString());
                fileVersion.VersionDate = DateTime.Parse(fileVersions.Rows[i]["tDateClient"].ToString());
                fileVersion.Size = long.Parse(fileVersions.Rows[i]["tSpace"].ToString());
                result[i] = fileVersion;
            }
            return result;
        }
        #endregion

        #region Events (common)

        // ReSharper disable InconsistentNaming

        public delegate void RecoveryErrorHandler(RecoveryErrorType errorType, string errorMessage);
        public delegate void RecoveryItemStartHandler(string key, string fileName, int version, long size, string designationFolder, int itemProcessed, int itemTotal);
        public delegate void RecoveryItemSuccessHandler(string key, string fileName, int version, long size, string designationFolder, int itemProcessed, int itemTotal);
        public delegate void RecoveryProgressHandler(RecoveryProgressStep step, RecoveryItemType itemType, long byteProcessed, long byteTotal, int stepProcessed, int stepTotal);
        public delegate void FinishHandler(RecoverResult result);

        RecoveryErrorHandler recoveryError;
        /// <summary>
        /// Occurs on processor error.
        /// </summary>
        public event RecoveryErrorHandler RecoveryError
        {
            // Synchronized accessors lock the instance, so COM clients on different threads can
            // subscribe and unsubscribe without losing handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { recoveryError += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { recoveryError -= value;}
        }
        /// <summary>
        /// Raises the recovery error.
        /// </summary>
        /// <param name="errorType">Type of the error.</param>
        /// <param name="errorMessage">The error message.</param>
        protected void OnRecoveryError(RecoveryErrorType errorType, string errorMessage)
        {
            // Events raised with no subscriber are dropped.
            if (recoveryError != null)
                recoveryError(errorType, errorMessage);
        }

        RecoveryItemStartHandler recoveryItemStart;
        /// <summary>
        /// Occurs on item recovery start.
        /// </summary>
        public event RecoveryItemStartHandler RecoveryItemStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { recoveryItemStart += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { recoveryItemStart -= value;}
        }
        /// <summary>
        /// Raises the recovery item start.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="version">The version.</param>
        /// <param name="size">The size.</param>
        /// <param name="designationFolder">The designation folder.</param>
        /// <param name="itemProcessed">The item processed.</param>
        /// <param name="itemTotal">The item total.</param>
        protected void OnRecoveryItemStart(string key, string fileName, int version, long size, string designationFolder,
            int itemProcessed, int itemTotal)
        {
            if (recoveryItemStart != null)
                recoveryItemStart(key, fileName, version, size, designationFolder,
                itemProcessed, itemTotal);
        }

        RecoveryItemSuccessHandler recoveryItemSuccess;
        /// <summary>
        /// Occurs on item recovery success.
        /// </summary>
        public event RecoveryItemSuccessHandler RecoveryItemSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { recoveryItemSuccess += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { recoveryItemSuccess -= value;}
        }
        /// <summary>
        /// Raises the recovery item success.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="version">The version.</param>
        /// <param name="size">The size.</param>
        /// <param name="designationFolder">The designation folder.</param>
        /// <param name="itemProcessed">The item processed.</param>
        /// <param name="itemTotal">The item total.</param>
        protected void OnRecoveryItemSuccess(string key, string fileName, int version, long size,
            string designationFolder, int itemProcessed, int itemTotal)
        {
            if (recoveryItemSuccess != null)
                recoveryItemSuccess(key, fileName, version, size, designationFolder, itemProcessed, itemTotal);
        }

        RecoveryProgressHandler recoveryProgress;
        /// <summary>
        /// Occurs when progress raised.
        /// </summary>
        public event RecoveryProgressHandler RecoveryProgress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { recoveryProgress += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { recoveryProgress -= value;}
        }
        /// <summary>
        /// Raises the recovery progress.
        /// </summary>
        /// <param name="step">The step.</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="byteProcessed">The byte processed.</param>
        /// <param name="byteTotal">The byte total.</param>
        /// <param name="stepProcessed">The step processed.</param>
        /// <param name="stepTotal">The step total.</param>
        protected void OnRecoveryProgress(RecoveryProgressStep step, RecoveryItemType itemType, long byteProcessed,
            long byteTotal, int stepProcessed, int stepTotal)
        {
            if (recoveryProgress != null)
                recoveryProgress(step, itemType, byteProcessed, byteTotal, stepProcessed, stepTotal);
        }

        FinishHandler finish;
        /// <summary>
        /// Occurs when process was finished.
        /// </summary>
        public event FinishHandler Finish
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { finish += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { finish -= value;}
        }
        /// <summary>
        /// Raises the finish.
        /// </summary>
        /// <param name="result">The result.</param>
        protected void OnFinish(RecoverResult result)
        {
            if (finish != null)
                finish(result);
        }

        // ReSharper restore InconsistentNaming
        
        /// <summary>
        /// Forwards the recovery error of the processor.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The <see cref="SOSLibrary.Recovery.RecoveryErrorEventArgs"/> instance containing the event data.</param>
        private void recoverProcess_RecoveryError(object sender, RecoveryErrorEventArgs args)
        {
            OnRecoveryError(args.ErrorType, args.Message);
        }

        /// <summary>
        /// Forwards the recovery item start of the processor.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The <see cref="SOSLibrary.Recovery.RecoveryItemEventArgs"/> instance containing the event data.</param>
        private void recoverProcess_RecoveryItemStart(object sender, RecoveryItemEventArgs args)
        {
            OnRecoveryItemStart(args.Key, args.FileName, args.Version, args.Size, args.DesignationFolder,
                args.ItemProcessed, args.ItemTotal);
        }

        /// <summary>
        /// Forwards the recovery item success of the processor.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The <see cref="SOSLibrary.Recovery.RecoveryItemEventArgs"/> instance containing the event data.</param>
        private void recoverProcess_RecoveryItemSuccess(object sender, RecoveryItemEventArgs args)
        {
            OnRecoveryItemSuccess(args.Key, args.FileName, args.Version, args.Size, args.DesignationFolder,
                args.ItemProcessed, args.ItemTotal);
        }

        /// <summary>
        /// Forwards the recovery progress of the processor.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The <see cref="SOSLibrary.Recovery.RecoveryProgressEventArgs"/> instance containing the event data.</param>
        private void recoverProcess_RecoveryProgress(object sender, RecoveryProgressEventArgs args)
        {
            OnRecoveryProgress(args.Step, args.ItemType, args.ByteProcessed, args.ByteTotal, args.StepProcessed,
                args.StepTotal);
        }

        /// <summary>
        /// Forwards the finish of the processor.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The <see cref="SOSLibrary.Recovery.FinishRecoverEventArgs"/> instance containing the event data.</param>
        private void recoverProcess_Finish(object sender, FinishRecoverEventArgs args)
        {
            OnFinish(args.Result);
        }
        #endregion
    }
}
