namespace DorbeVex.Api.Online.Backup
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface provide access to the features of Online Backup System.
    /// </summary>
    [Guid("571705eb-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOnlineBackupApi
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
        /// Adds a files and folders for protection
        /// </summary>
        /// <param name="filesList">
        /// List of files for protection.
        /// Value can be NULL if folderList is not empty
        /// </param>
        /// <param name="folderList">
        /// List of folders for protection.
        /// Value can be NULL if filesList is not empty
        /// </param>
        /// <param name="errorFiles">
        /// Output parameter.
        /// Contains the list of files, which cannot be
        /// added to protection list.
        /// </param>
        /// <param name="errorFolders">
        /// Output parameter.
        /// Contains the list of folders, which cannot be
        /// added to protection list.
        /// </param>
        /// <returns>ResultCode</returns>
        [Description("Adds files or folders for protection"), Category("Appearance")]
        ResultCode ProtectFilesOrFolders(string[] filesList, string[] folderList, out string[] errorFiles, out string[] errorFolders);
        /// <summary>
        /// This method has the same parameter shape as ProtectFilesOrFolders. Items that could not
        /// be added come back through errorFiles and errorFolders instead of failing the whole
        /// call. Because this is a dual interface, members are dispatched by position, so new
        /// members go at the end and existing ones must not be moved.
        /// </summary>
        [Category("Appearance"), Description("Adds foles or folders for Live protection")]
        ResultCode LiveProtectFilesOrFolders(string[] filesList, string[] folderList, out string[] errorFiles, out string[] errorFolders);

        /// <summary>
        /// Removes files and folders from protection.
        /// </summary>
        /// <param name="filesList">
        /// List of files to remove from protection.
        /// Value can be NULL if folderList is not empty
        /// </param>
        /// <param name="folderList">
        /// List of folders to remove from protection.
        /// Value can be NULL if filesList is not empty
        /// </param>
        /// <returns>ResultCode</returns>
        [Description("Removes protection from files or folders"), Category("Appearance")]
        ResultCode UnProtectFilesOrFolders(string[] filesList, string[] folderList);
        /// <summary>
        /// This is the counterpart of LiveProtectFilesOrFolders. A call with nothing to remove is
        /// reported by its ResultCode, and NothingToUnProtect is defined for that case.
        /// </summary>
        [Description("Removes Live protection from files or folders"), Category("Appearance")]
        ResultCode UnLiveProtectFilesOrFolders(string[] filesList, string[] folderList);

        /// <summary>
        /// Returns a list of files and folders protected by the application.
        /// </summary>
        /// <param name="filesList">
        /// Output parameter.
        /// Array of files with their full path, protected by application.
        /// </param>
        /// <param name="folderList">
        /// Output parameter.
        /// Array of folders with their full path, protected by application.
        /// </param>
        /// <returns>ResultCode</returns>
        [Description("Gets list of protected files and folders"), Category("Appearance")]
        ResultCode GetProtectedFilesOrFolders(out string[] filesList, out string[] folderList);
        /// <summary>
        /// The two lists are returned through separate out parameters, mirroring
        /// GetProtectedFilesOrFolders, so callers can handle files and folders independently.
        /// </summary>
        [Description("Gets list of Live protected files and folders"), Category("Appearance")]
        ResultCode GetLiveProtectedFilesOrFolders(out string[] filesList, out string[] folderList);

        /// <summary>
        /// Returns the last DateTime stamp when online backup was performed
        /// </summary>
        /// <param name="lastOnlineBackupTime">Output parameter. Time of the last online backup</param>
        /// <returns>ResultCode</returns>
        [Description("Returns the last DateTime stamp when online backup was performed"), Category("Appearance")]
        ResultCode GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime);

        /// <summary>
        /// Runs the online backup procedure.
        /// </summary>
        /// <returns>ResultCode</returns>
        [Category("Appearance"), Description("Runs online backup procedure")]
        ResultCode RunOnlineBackup();

        /// <summary>
        /// Gets online backup status.
        /// </summary>
        /// <param name="status">Output parameter. Current online backup status</param>
        /// <returns>ResultCode</returns>
        [Category("Appearance"), Description("Gets current online backup status")]
        ResultCode GetOnlineBackupStatus(out OnlineBackupStatus status);

        /// <summary>
        /// Sets properties for online backup.
        /// </summary>
        /// <param name="properties">Online backup properties</param>
        /// <returns>ResultCode</returns>
        [Category("Appearance"), Description("Sets properties for online backup")]
        ResultCode SetOnlineBackupProperties(OnlineBackupProperties properties);

        /// <summary>
        /// Gets properties for online backup.
        /// </summary>
        /// <param name="properties">Output parameter. Online backup properties</param>
        /// <returns>ResultCode</returns>
        [Category("Appearance"), Description("Gets properties for online backup")]
        ResultCode GetOnlineBackupProperties(out OnlineBackupProperties properties);
    }

    /// <summary>
    /// Online backup details interface.
    /// </summary>
    [Guid("571705ed-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOnlineBackupDetails
    {
        /// <summary>
        /// The Number of processed files
        /// </summary>
        int FilesProcessed { get; set; }

        /// <summary>
        /// The Number of files in backup set
        /// </summary>
        int FilesTotal { get; set; }

        /// <summary>
        /// Files in backup
        /// </summary>
        int FilesInBackup { get; set; }

        /// <summary>
        /// Confirmed files
        /// </summary>
        int FilesConfirmed { get; set; }

        /// <summary>
        /// The Name of current processed file
        /// </summary>
        string CurrentFileProcessed { get; set; }

        /// <summary>
        /// The Step of processing for the current file
        /// </summary>
        string ProcessingStep { get; set; }

        /// <summary>
        /// The Current file package transferred
        /// </summary>
        string CurrentPackageTransferred { get; set; }

        /// <summary>
        /// The Size of current package
        /// </summary>
        long SizeOfCurrentPackage { get; set; }

        /// <summary>
        /// KBytes of Current package transferred
        /// </summary>
        long KBytesOfCurrentPackageTrasferred { get; set; }
    }

    /// <summary>
    /// Online backup properties interface.
    /// </summary>
    [Guid("571705ef-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOnlineBackupProperties
    {
        /// <summary>
        /// The Connection speed (in Kb/sec) for online backup
        /// </summary>
        int ConnectionSpeed { get; set; }

        /// <summary>
        /// The Email address for receiving backup reports
        /// </summary>
        string ReportsEmailAddress { get; set; }

        /// <summary>
        /// Allow to send email reports
        /// </summary>
        bool SendEmailReport { get; set; }

        /// <summary>
        /// The File type filter state
        /// </summary>
        FileTypeFilterState FileTypeFilterState { get; set; }

        /// <summary>
        /// The File type filter extension (*.s01;*.s02;*.la1...)
        /// </summary>
        string FileTypeFilterExtensions { get; set; }
    }
}
