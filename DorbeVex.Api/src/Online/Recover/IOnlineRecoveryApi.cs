namespace DorbeVex.Api.Online.Recover
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface provide access to the features of Online Backup System.
    /// </summary>
    [Guid("571705f1-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOnlineRecoveryApi
    {
        /// <summary>
        /// Authenticates user.
        /// </summary>
        /// <param name="username">UserName from UMS Profile</param>
        /// <param name="password">Password from UMS Profile</param>
        /// <returns>ResultCode</returns>
        [Description("Authenticates user"), Category("Appearance")]
        ResultCode Login(string username, string password);

        /// <summary>
        /// Performs user logout.
        /// </summary>
        /// <returns>ResultCode</returns>
        [Description("Performs user logout"), Category("Appearance")]
        ResultCode Logout();

        /// <summary>
        /// Sets up proxy settings.
        /// </summary>
        /// <param name="enableProxy">On/Off proxy</param>
        /// <param name="address">Network proxy address</param>
        /// <param name="port">Network proxy port</param>
        /// <param name="username">Optional. Proxy server authentication is required for subsequent use.</param>
        /// <param name="password">Optional. Proxy server password, authentication is required for subsequent use.</param>
        /// <returns>ResultCode</returns>
        [Description("Sets up proxy settings"), Category("Appearance")]
        ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password);

        /// <summary>
        /// Gets proxy settings.
        /// </summary>
        /// <param name="enableProxy">Output parameter. On/Off proxy</param>
        /// <param name="address">Output parameter. Network proxy address</param>
        /// <param name="port">Output parameter. Network proxy port</param>
        /// <param name="username">Output parameter. Optional. Proxy server authentication is required for subsequent use.</param>
        /// <param name="password">Output parameter. Optional. Proxy server password, authentication is required for subsequent use.</param>
        /// <returns>ResultCode</returns>
        [Description("Gets proxy settings"), Category("Appearance")]
        ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password);

        /// <summary>
        /// Starts synchronization of backup set list on the Server with backup
        /// set list on the client side. For example, after Modify operation on 
        /// the web user interface, all information sends to the Server immediately.
        /// You can see this information if load a cache, but note, that if you already
        /// log on to proxy Recovery Software, you must call <see cref="RefreshRecoveryCache" />
        /// to synchronize an back up set list on the Server with the one on the client side.
        /// </summary>
        /// <returns>ResultCode</returns>
        [Description("Starts refreshing recovery data from server"), Category("Appearance")]
        ResultCode RefreshRecoveryCache();

        /// <summary>
        /// If we load a cache from the Server and during loading process
        /// we don't want to load a cache then we call this function
        /// and cache refreshing process is stoped.
        /// Call this function only from event handler.
        /// </summary>
        /// <returns>ResultCode</returns>
        [Description("Cancels the process of refreshing recovery data from server"), Category("Appearance")]
        ResultCode CancelRefreshRecoveryCache();

        /// <summary>
        /// Returns a list of available systems of the current user.
        /// </summary>
        /// <param name="systemsList">
        /// Output parameter.
        /// Array of systems.
        /// </param>
        /// <returns>ResultCode</returns>
        [Description("Gets systems for which user has performed backups"), Category("Appearance")]
        ResultCode GetSystems(out string[] systemsList);

        /// <summary>
        /// Returns a list of recovery items for specific system.
        /// </summary>
        /// <param name="systemName">
        /// systemName Name of user system
        /// </param>
        /// <param name="useFilter">
        /// If true will apply filter properties. Otherwise will return
        /// all backup set parts (s, a and d files).
        /// </param>
        /// <param name="recoveryItemList">
        /// Output parameter. Array of recovery items.
        /// </param>
        /// <param name="properties">
        /// If useFilter is true will apply filter properties. Otherwise is ignored.
        /// </param>
        /// <returns>ResultCode</returns>
        [Description("Gets the list of items, stored at given user system"), Category("Appearance")]
        ResultCode GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList, OnlineRecoveryProperties properties);

        /// <summary>
        /// Gets specified file version information.
        /// </summary>
        /// <param name="filePath">
        /// On-line backup interface lets users protect local files using the web user interface.
        /// FilePath can contain only the files that are stored on the Backup Server and were selected 
        /// by the user via the On-line backup interface.
        /// </param>
        /// <param name="systemName">
        /// On-line backup system, which contains required file.
        /// </param>
        /// <param name="fileVersions">
        /// Output parameter. Obtained file version information.
        /// </param>
        /// <returns>ResultCode</returns>
        [Description("Gets given file version information"), Category("Appearance")]
        ResultCode GetFileVersionInfo(string filePath, string systemName, out FileVersion[] fileVersions);

        /// <summary>
        /// Starts recover process
        /// </summary>
        /// <param name="filesList">
        /// List of files with systems for recovery.
        /// </param>
        /// <param name="foldersList">
        /// List of folders for recovery.
        /// </param>
        /// <param name="recoveryPath">
        /// Destination path for recovery.
        /// </param>
        /// <param name="includeOriginalPath">
        /// If true, recovery items will be recovered to original location
        /// </param>
        /// <returns>ResultCode</returns>
        [Category("Appearance"), Description("Starts recovery process for given items")]
        ResultCode RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath);
    }

    /// <summary>
    /// This is the event source interface for recovery. It is IDispatch-only, so sinks such as
    /// scripting clients receive calls by DispId rather than by vtable slot. The DispId values 1 to
    /// 5 are therefore the contract: renumbering or reusing one sends events to the wrong handler
    /// in existing sinks. The Guid likewise must stay fixed for clients that connect to this event
    /// source. RecoveryItemStart and RecoveryItemSuccess carry the same key and counters, so a sink
    /// can match each finished item to its start by key. itemProcessed against itemTotal gives
    /// overall progress; for example, 3 of 12 items is 25 percent. RecoveryProgress reports bytes
    /// per active step, so byteProcessed and byteTotal restart with each step rather than covering
    /// the whole job. For example, 512 of 2048 bytes during DownloadItem is 25 percent of that
    /// download only. Finish carries a RecoverResult, where 0 means Successfully, so a sink that
    /// defaults the value to zero would read it as success.
    /// </summary>
    [Guid("571705f2-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOnlineRecoveryEvents
    {
        /// <summary>
        /// Fires in case of any error during recovery process.
        /// </summary>
        /// <param name="errorType">
        /// Type of error (<see cref="RecoveryErrorType"/>).
        /// </param>
        /// <param name="errorMessage">
        /// Extended error description.
        /// </param>
        [DispId(1)]
        void RecoveryError(RecoveryErrorType errorType, string errorMessage);

        /// <summary>
        /// Fires when a single item recovery process is started.
        /// All items include baseline, increments and one file.
        /// </summary>
        /// <param name="key">
        /// Unique Key ID for save in Table as Primary key
        /// </param>
        /// <param name="fileName">
        /// Name of file.
        /// </param>
        /// <param name="version">
        /// Version of file.
        /// </param>
        /// <param name="size">
        /// Compressed item size.
        /// </param>
        /// <param name="designationFolder">
        /// Destination folder for recovery.
        /// </param>
        /// <param name="itemProcessed">
        /// Amount of already processed items.
        /// </param>
        /// <param name="itemTotal">
        /// Total amount of items.
        /// </param>
        [DispId(2)]
        void RecoveryItemStart(string key, string fileName, int version, long size, string designationFolder, int itemProcessed, int itemTotal);
        
        /// <summary>
        /// Fires when a single item recovery process is successfully finished.
        /// </summary>
        /// <param name="key">
        /// Unique Key ID for save in Table as Primary key
        /// </param>
        /// <param name="fileName">
        /// Name of file.
        /// </param>
        /// <param name="version">
        /// Version of file.
        /// </param>
        /// <param name="size">
        /// Compressed item size .
        /// </param>
        /// <param name="designationFolder">
        /// Destination folder for recovery.
        /// </param>
        /// <param name="itemProcessed">
        /// Amount of already processed items.
        /// </param>
        /// <param name="itemTotal">
        /// Total amount of items.
        /// </param>
        [DispId(3)]
        void RecoveryItemSuccess(string key, string fileName, int version, long size, string designationFolder, int itemProcessed, int itemTotal);

        /// <summary>
        /// Fires when recovery process makes some progress.
        /// </summary>
        /// <param name="step">
        /// Progress step (<see cref="RecoveryProgressStep"/>).
        /// </param>
        /// <param name="itemType">
        /// Item type (<see cref="RecoveryItemType"/>).
        /// </param>
        /// <param name="byteProcessed">
        /// Amount of already processed bytes
        /// (for active progress step type).
        /// </param>
        /// <param name="byteTotal">
        /// Total amount of bytes
        /// (for active progress step type).
        /// </param>
        /// <param name="stepProcessed">
        /// Amount of already processed steps.
        /// </param>
        /// <param name="stepTotal">
        /// Total amount of steps.
        /// </param>
        [DispId(4)]
        void RecoveryProgress(RecoveryProgressStep step, RecoveryItemType itemType, long byteProcessed, long byteTotal, int stepProcessed, int stepTotal);

        /// <summary>
        /// Fires when recovery process was finished.
        /// </summary>
        /// <param name="result">
        /// Recovery status (<see cref="RecoverResult"/>).
        /// </param>
        [DispId(5)]
        void Finish(RecoverResult result);
    }

    /// <summary>
    /// Online recovery properties interface.
    /// </summary>
    [Guid("571705f4-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOnlineRecoveryProperties
    {
        /// <summary>
        /// String filter for file/folder name (can contain * and ? symbols).
        /// </summary>
        string Condition { get; set; }

        /// <summary>
        /// Size filter for file/folder name (Q - question mark).
        /// </summary>
        int SizeKB { get; set; }

        /// <summary>
        /// Extension filter for file/folder name (Q - question mark).
        /// </summary>
        string Extension { get; set; }

        /// <summary>
        /// File name template filter for file/folder name (QM - question mark).
        /// </summary>
        string FileNameTemplate { get; set; }

        /// <summary>
        /// Filter by backup date.
        /// </summary>
        DateTime BackupDate { get; set; }
    }

    /// <summary>
    /// Recovery item information interface.
    /// </summary>
    [Guid("571705f6-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRecoveryFileInfo
    {
        /// <summary>
        /// File version.
        /// </summary>
        int FileVersionID { get; set; }

        /// <summary>
        /// Name of user system.
        /// </summary>
        string SystemName { get; set; }

        /// <summary>
        /// Path to file.
        /// </summary>
        string FilePath { get; set; }
    }
}
