#region

using System;
using System.Runtime.InteropServices;

#endregion

namespace DorbeVex.Integration.UploadAgent
{
    /// <summary>
    /// Dual interface; member order sets the vtable layout, so new members go at the end.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("571705d7-0509-11e0-b88e-001d60af2322")]
    [ComVisible(true)]
    public interface IUploadAgentSettings
    {
        #region Properties

        /// <summary>
        /// Same for every user, unlike the folders below it.
        /// </summary>
        string PathToLogs { get; }

        /// <summary>
        /// local path to packages folder.
        /// </summary>
        /// <value>The package path.</value>
        string PackagePath { get; }

        /// <summary>
        /// Per-user values, taken when the settings object was created.
        /// </summary>
        string TempPath { get; }
        string CachePath { get; }
        string UpgradeUrl { get; }

        #endregion Properties

        /// <summary>
        /// The values from here on are global, not per user.
        /// </summary>
        bool TetherMode { get; }
        string VendorIDProductID { get; }
        bool UseFreeCap { get; }
        bool UseSoapAndXfileSettings { get; }
        string SchedProgressPicture { get; }
        string MessageScreenPicture { get; }
        bool SOSUAUseDotNetCopySystem { get; }

        string ReportsEmailDomain { get; }

        /// <summary>
        /// Gets a value indicating whether [localisation debugging on].
        /// </summary>
        /// <value><c>true</c> if [localisation debugging on]; otherwise, <c>false</c>.</value>
        bool LocalisationDebuggingOn { get; }

        /// <summary>
        /// Gets a value indicating whether [sosua localized mode].
        /// </summary>
        /// <value><c>true</c> if [sosua localized mode]; otherwise, <c>false</c>.</value>
        bool SOSUALocalizedMode { get; }

        /// <summary>
        /// Threshold in kilobytes, as the name states.
        /// </summary>
        double SOSUAPmuSizeOfFileToIgnoreInKB { get; }
        double SOSUATransferPortionSize { get; }
        bool SOSUAGUIDisablePauseButton { get; }
        string SOSUAEmailAddressForVerboseLogs { get; }
        bool SOSUADebug2On { get; }
        double SOSUATransferMaxPortionSize { get; }
        string UrlWSProtect { get; }
        bool SOSUAUseConfigUrl { get; }
        double SOSUALargeFileThresholdInKB { get; }
        /// <summary>
        /// Its name as in Add remove programs.
        /// </summary>
        string ApplicationName { get; }
        /// <summary>
        /// It's application caption, for window title etc.
        /// </summary>
        string ApplicationCaption { get; }
        /// <summary>
        /// Images path, local.
        /// </summary>
        string ImagesPath { get; }
        /// <summary>
        /// Main picture with properties.
        /// </summary>
        /// <remarks>Not to be mixed up with TrayIcon</remarks>
        string StandardIcon { get; }
        /// <summary>
        /// Threshold in kilobytes, as the name states.
        /// </summary>
        double IntelliCacheThresholdInKB { get; }
        /// <summary>
        /// Shows backup with color.
        /// </summary>
        string TrayIconBlue { get; }
        /// <summary>
        /// show standby with color (no backup running).
        /// </summary>
        string TrayIconGrey { get; }
        /// <summary>
        /// Shows grey/shadow.
        /// </summary>
        string TrayIconNoBold { get; }
        string PMUDialogueIcon { get; }
        string UrlWsUserService { get; }

        #region Proxy settings

        /// <summary>
        /// Returns false if disabled
        /// </summary>
        bool IsProxyEnabled { get; }

        /// <summary>
        /// Gets server's name.
        /// </summary>
        /// <value>The name of the server.</value>
        string ProxyServer { get; }

        /// <summary>
        /// Port number read from the system internet settings.
        /// </summary>
        int ProxyPort { get; }

        string ProxyUsername { get; }

        /// <summary>
        /// Exposed as plain text to any COM caller of this interface.
        /// </summary>
        string ProxyPassword { get; }
        #endregion
        /// <summary>
        /// Gets the icon used to show the schedule backup has progress
        /// </summary>
        /// <value>The sched progress picture.</value>
        string SchedProgressIcon { get; }

    }
}
