/*
 * Presents a read-only settings object to COM clients. Only the three folder paths are per-user:
 * they come from the UserSettings loaded for the name given to the constructor. The log path comes
 * from Folders. The remaining values are read from the shared UploadAgent and InternetSettings
 * statics on each get, so they are the same for every instance whatever user name was used. No
 * getter converts or checks the values it returns.
 */
#region

using System;
using System.Runtime.InteropServices;
using DorbeVex.Common;
using static DorbeVex.Common.Settings;
using InternetSettings = DorbeVex.Common.Settings.InternetSettings;

#endregion

namespace DorbeVex.Integration.UploadAgent
{
    using UploadAgent = DorbeVex.Common.Settings.UploadAgent;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("571705d8-0509-11e0-b88e-001d60af2322")]
    [ComVisible(true)]
    public class UploadAgentSettings : IUploadAgentSettings
    {
        /// <summary>
        /// Holds the UserSettings loaded once in the constructor; PackagePath, TempPath and
        /// CachePath read only from this instance.
        /// </summary>
        private readonly UserSettings userSettings;

        public UploadAgentSettings(string userName)
        {
            // Loading happens at construction, so any exception from Load passes through the
            // factory's GetSettings to the COM caller.
            userSettings = UserSettings.Load(userName);
        }

        #region IUploadAgentSettings Members

        #region IUploadAgentSettings Members

        public string PathToLogs
        {
            get
            {
                // The log folder is the shared default, unlike the per-user folders below.
                return Folders.DefaultPathToLogs;
            }
        }

        public string PackagePath
        {
            get
            {
                // The interface describes this as the local packages folder; it is taken from the
                // user's settings, not the shared ones.
                return userSettings.FolderPackages;
            }
        }

        public string TempPath
        {
            get
            {
                return userSettings.FolderTemp;
            }
        }

        public string CachePath
        {
            get
            {
                return userSettings.FolderCache;
            }
        }

        public bool TetherMode
        {
            get
            {
                // From here on the values come from the static UploadAgent settings, so the
                // userName passed to the constructor has no effect on them.
                return UploadAgent.TetherMode;
            }
        }

        public string VendorIDProductID
        {
            get
            {
                return UploadAgent.VendorIDProductID;
            }
        }

        public bool UseFreeCap
        {
            get
            {
                return UploadAgent.UseFreeCap;
            }
        }

        public bool UseSoapAndXfileSettings
        {
            get
            {
                return UploadAgent.UseSoapAndXfileSettings;
            }
        }

        public string SchedProgressPicture
        {
            get
            {
                return UploadAgent.SchedProgressPicture;
            }
        }

        public string MessageScreenPicture
        {
            get
            {
                return UploadAgent.MessageScreenPicture;
            }
        }

        public bool SOSUAUseDotNetCopySystem
        {
            get
            {
                return UploadAgent.SOSUAUseDotNetCopySystem;
            }
        }

        public string ReportsEmailDomain
        {
            get
            {
                return UploadAgent.ReportsEmailDomain;
            }
        }

        public bool LocalisationDebuggingOn
        {
            get
            {
                return UploadAgent.LocalisationDebuggingOn;
            }
        }

        public bool SOSUALocalizedMode
        {
            get
            {
                return UploadAgent.SOSUALocalizedMode;
            }
        }

        public double SOSUAPmuSizeOfFileToIgnoreInKB
        {
            get
            {
                // The size is returned exactly as stored; no unit conversion or range check is
                // done here.
                return UploadAgent.SOSUAPmuSizeOfFileToIgnoreInKB;
            }
        }

        public double SOSUATransferPortionSize
        {
            get
            {
                // Returned as stored, without any check against SOSUATransferMaxPortionSize.
                return UploadAgent.SOSUATransferPortionSize;
            }
        }

        public bool SOSUAGUIDisablePauseButton
        {
            get
            {
                return UploadAgent.SOSUAGUIDisablePauseButton;
            }
        }

        public string SOSUAEmailAddressForVerboseLogs
        {
            get
            {
                return UploadAgent.SOSUAEmailAddressForVerboseLogs;
            }
        }

        public bool SOSUADebug2On
        {
            get
            {
                return UploadAgent.SOSUADebug2On;
            }
        }

        public double SOSUATransferMaxPortionSize
        {
            get
            {
                return UploadAgent.SOSUATransferMaxPortionSize;
            }
        }

        public string UrlWSProtect
        {
            get
            {
                return UploadAgent.UrlWSProtect;
            }
        }

        public bool SOSUAUseConfigUrl
        {
            get
            {
                return UploadAgent.SOSUAUseConfigUrl;
            }
        }

        public double SOSUALargeFileThresholdInKB
        {
            get
            {
                return UploadAgent.SOSUALargeFileThresholdInKB;
            }
        }

        /// <summary>
        /// The interface lists this beside the folder paths, but it comes from the shared settings
        /// rather than from userSettings.
        /// </summary>
        public string UpgradeUrl
        {
            get
            {
                return UploadAgent.UpgradeUrl;
            }
        }

        public string ApplicationName
        {
            get
            {
                return UploadAgent.ApplicationName;
            }
        }

        public string ApplicationCaption
        {
            get
            {
                return UploadAgent.ApplicationCaption;
            }
        }

        public string ImagesPath
        {
            get
            {
                return UploadAgent.ImagesPath;
            }
        }

        public string StandardIcon
        {
            get
            {
                return UploadAgent.StandardIcon;
            }
        }
        /// <summary>
        /// Returned as stored, like the other KB thresholds.
        /// </summary>
        public double IntelliCacheThresholdInKB
        {
            get
            {
                return UploadAgent.IntelliCacheThresholdInKB;
            }
        }

        public string TrayIconBlue
        {
            get
            {
                return UploadAgent.TrayIconBlue;
            }
        }

        public string TrayIconGrey
        {
            get
            {
                return UploadAgent.TrayIconGrey;
            }
        }

        public string TrayIconNoBold
        {
            get
            {
                return UploadAgent.TrayIconNoBold;
            }
        }

        public string PMUDialogueIcon
        {
            get
            {
                return UploadAgent.PMUDialogueIcon;
            }
        }

        public string UrlWsUserService
        {
            get
            {
                return UploadAgent.UrlWsUserService;
            }
        }

        #endregion

        /// <summary>
        /// Returns false if disabled
        /// </summary>
        public bool IsProxyEnabled
        {
            get
            {
                // This reads the same flag UploadAgentIntegration checks before applying the
                // proxy, so it matches whether that call took effect.
                return InternetSettings.ProxyEnable;
            }
        }

        /// <summary>
        /// Gets server's name.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ProxyServer
        {
            get
            {
                // Every proxy value below is read from the shared InternetSettings, not from the
                // user's settings.
                return InternetSettings.Address;
            }
        }

        public int ProxyPort
        {
            get
            {
                return InternetSettings.Port;
            }
        }

        public string ProxyUsername
        {
            get
            {
                return InternetSettings.User;
            }
        }

        public string ProxyPassword
        {
            get
            {
                // The password is returned exactly as InternetSettings holds it.
                return InternetSettings.Password;
            }
        }

        public string SchedProgressIcon
        {
            get 
            { 
                // Reads the same source as SchedProgressPicture, so both properties always return
                // the same value.
                return UploadAgent.SchedProgressPicture; 
            }
        }
        #endregion
    }
}
