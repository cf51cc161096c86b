/*
 * Gives the rest of the program one static place to read configuration, with values grouped from
 * three stores. Installation values are read-only and are read through AppSettings on every
 * access. Session state is read from and written to Config. Proxy values are read from and written
 * to the static fields of the Common InternetSettings class. Nothing is cached here, so a change
 * in a backing store shows at the next read. Session and InternetSettings each have a Save that
 * calls the backing store's own Save once the setters have assigned their values.
 */
using System.Collections.Specialized;
using System.Globalization;

namespace DorbeVex.Common
{
    /// <summary>
    /// The settings of the application in groups. Installation settings come from AppSettings
    /// (SStorage.exe.config), the session state from Config (config.xml) and the proxy from
    /// InternetSettings (InternetSettings.xml).
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The user signed in last.
        /// </summary>
        public static string Username { get; set; }

        /// <summary>
        /// Each group object is created once, when the Settings type is first used, and the
        /// get-only properties never replace it. Features, Formatting and Images expose their
        /// private read-only classes only through their interfaces.
        /// </summary>
        public static IFeatureSettings Features { get; } = new FeatureSettings();
        public static IFormattingSettings Formatting { get; } = new FormattingSettings();
        public static IImageSettings Images { get; } = new ImageSettings();
        /// <summary>
        /// Unlike the other groups, Session is typed as the concrete public SessionSettings class
        /// rather than as its interface.
        /// </summary>
        public static SessionSettings Session { get; } = new SessionSettings();

        public static class Application
        {
            public static string ApplicationName { get { return AppSettings.ApplicationName; } }
            public static string ApplicationCaption { get { return AppSettings.ApplicationCaption; } }
            public static string SOSCloseMessage { get { return AppSettings.SOSCloseMessage; } }
            public static bool EnableSound { get { return AppSettings.EnableSound; } }

            /// <summary>
            /// Builds a new CultureInfo from the configured name on each call; an unknown name
            /// makes the constructor throw CultureNotFoundException.
            /// </summary>
            public static CultureInfo GetCulture()
            {
                return new CultureInfo(AppSettings.Culture);
            }

            /// <summary>
            /// CreateSpecificCulture turns a neutral name into a specific one, for example "fr"
            /// into "fr-FR", so the result can format dates and numbers.
            /// </summary>
            public static CultureInfo GetSpecificCulture()
            {
                return CultureInfo.CreateSpecificCulture(AppSettings.SpecificCulture);
            }
        }

        public static class Folders
        {
            public static string DefaultLocalBackupFolder { get { return AppSettings.DefaultLocalBackupFolder; } }
            public static string DefaultImagePath { get { return AppSettings.DefaultImagePath; } }
            /// <summary>
            /// Reads AppSettings.PathToLogs; the Default prefix appears only in this property's
            /// name.
            /// </summary>
            public static string DefaultPathToLogs { get { return AppSettings.PathToLogs; } }
        }

        /// <summary>
        /// The proxy through which the client reaches the internet.
        /// </summary>
        public static class InternetSettings
        {
            /// <summary>
            /// Inside Settings the bare name InternetSettings means this nested class, so the
            /// Common prefix is needed to reach DorbeVex.Common.InternetSettings. Each property
            /// reads or writes that class's static field directly, without going through Instance.
            /// </summary>
            public static bool ProxyEnable { get { return Common.InternetSettings._proxyEnable; } set { Common.InternetSettings._proxyEnable = value; } }
            public static string Address { get { return Common.InternetSettings._address; } set { Common.InternetSettings._address = value; } }
            public static int Port { get { return Common.InternetSettings._port; } set { Common.InternetSettings._port = value; } }
            public static string User { get { return Common.InternetSettings._user; } set { Common.InternetSettings._user = value; } }
            public static string Password { get { return Common.InternetSettings._password; } set { Common.InternetSettings._password = value; } }

            /// <summary>
            /// Unlike the properties, which touch static fields, ApplyProxy goes through the
            /// Instance object.
            /// </summary>
            public static void ApplyProxy()
            {
                Common.InternetSettings.Instance.ApplyProxy();
            }

            /// <summary>
            /// Save likewise calls Instance.Save; the property setters never call it themselves.
            /// </summary>
            public static void Save()
            {
                Common.InternetSettings.Instance.Save();
            }
        }

        /// <summary>
        /// The settings the upload agent reads.
        /// </summary>
        public static class UploadAgent
        {
            /// <summary>
            /// Every member is a read-only view of an AppSettings value, and some use another name:
            /// UpgradeUrl reads UrlUpgrade, ImagesPath reads DefaultImagePath,
            /// IntelliCacheThresholdInKB reads SOSUAIntelliCacheThresholdInKB and UrlWsUserService
            /// reads UrlWSUserService.
            /// </summary>
            public static bool TetherMode { get { return AppSettings.TetherMode; } }
            public static string VendorIDProductID { get { return AppSettings.VendorIDProductID; } }
            public static bool UseFreeCap { get { return AppSettings.UseFreeCap; } }
            public static bool UseSoapAndXfileSettings { get { return AppSettings.UseSoapAndXfileSettings; } }
            public static string SchedProgressPicture { get { return AppSettings.SchedProgressPicture; } }
            public static string MessageScreenPicture { get { return AppSettings.MessageScreenPicture; } }
            public static bool SOSUAUseDotNetCopySystem { get { return AppSettings.SOSUAUseDotNetCopySystem; } }
            public static string ReportsEmailDomain { get { return AppSettings.ReportsEmailDomain; } }
            public static bool LocalisationDebuggingOn { get { return AppSettings.LocalisationDebuggingOn; } }
            public static bool SOSUALocalizedMode { get { return AppSettings.SOSUALocalizedMode; } }
            public static double SOSUAPmuSizeOfFileToIgnoreInKB { get { return AppSettings.SOSUAPmuSizeOfFileToIgnoreInKB; } }
            public static double SOSUATransferPortionSize { get { return AppSettings.SOSUATransferPortionSize; } }
            public static bool SOSUAGUIDisablePauseButton { get { return AppSettings.SOSUAGUIDisablePauseButton; } }
            public static string SOSUAEmailAddressForVerboseLogs { get { return AppSettings.SOSUAEmailAddressForVerboseLogs; } }
            public static bool SOSUADebug2On { get { return AppSettings.SOSUADebug2On; } }
            public static double SOSUATransferMaxPortionSize { get { return AppSettings.SOSUATransferMaxPortionSize; } }
            public static string UrlWSProtect { get { return AppSettings.UrlWSProtect; } }
            public static bool SOSUAUseConfigUrl { get { return AppSettings.SOSUAUseConfigUrl; } }
            public static double SOSUALargeFileThresholdInKB { get { return AppSettings.SOSUALargeFileThresholdInKB; } }
            public static string UpgradeUrl { get { return AppSettings.UrlUpgrade; } }
            /// <summary>
            /// These return the same values as ApplicationName and ApplicationCaption in
            /// Settings.Application.
            /// </summary>
            public static string ApplicationName { get { return AppSettings.ApplicationName; } }
            public static string ApplicationCaption { get { return AppSettings.ApplicationCaption; } }
            public static string ImagesPath { get { return AppSettings.DefaultImagePath; } }
            public static string StandardIcon { get { return AppSettings.StandardIcon; } }
            public static double IntelliCacheThresholdInKB { get { return AppSettings.SOSUAIntelliCacheThresholdInKB; } }
            public static string TrayIconBlue { get { return AppSettings.TrayIconBlue; } }
            public static string TrayIconGrey { get { return AppSettings.TrayIconGrey; } }
            public static string TrayIconNoBold { get { return AppSettings.TrayIconNoBold; } }
            public static string PMUDialogueIcon { get { return AppSettings.PMUDialogueIcon; } }
            public static string UrlWsUserService { get { return AppSettings.UrlWSUserService; } }
        }

        /// <summary>
        /// Features, Formatting and Images are backed by these private classes, which hold no
        /// fields and forward each get to AppSettings.
        /// </summary>
        private sealed class FeatureSettings : IFeatureSettings
        {
            public bool EnableLiveProtect { get { return AppSettings.EnableLiveProtect; } }
            public bool EnableAutoUpdate { get { return AppSettings.EnableAutoUpdate; } }
            public bool EnablePMU { get { return AppSettings.EnablePMU; } }
        }

        private sealed class FormattingSettings : IFormattingSettings
        {
            public string TimeFormat { get { return AppSettings.TimeFormat; } }
            public string ShortDateFormat { get { return AppSettings.ShortDateFormat; } }
            public string LongDateFormat { get { return AppSettings.LongDateFormat; } }
        }

        private sealed class ImageSettings : IImageSettings
        {
            public string StandardIcon { get { return AppSettings.StandardIcon; } }
            public string LiveProtectIcon { get { return AppSettings.LiveProtectIcon; } }
            public string LocalBackupIcon { get { return AppSettings.LocalBackupIcon; } }
            public string AutoUpdaterIcon { get { return AppSettings.AutoUpdaterIcon; } }
            public string SplashScreen { get { return AppSettings.SplashScreen; } }
            public string WaitAjaxSmall { get { return AppSettings.WaitAjaxSmall; } }
        }

        /// <summary>
        /// The state of the user's session, kept in config.xml by Config.
        /// </summary>
        public sealed class SessionSettings : ISessionSettings
        {
            /// <summary>
            /// Each property passes straight through to the Config member of the same name. The
            /// setter only assigns, and Save below is the only member here that calls Config.Save.
            /// </summary>
            public string LastLogin { get { return Config.LastLogin; } set { Config.LastLogin = value; } }
            public int Width { get { return Config.Width; } set { Config.Width = value; } }
            public bool Folders { get { return Config.Folders; } set { Config.Folders = value; } }
            public bool HideTask { get { return Config.HideTask; } set { Config.HideTask = value; } }
            public int[] Columns { get { return Config.Columns; } set { Config.Columns = value; } }
            public bool AutoLogin { get { return Config.AutoLogin; } set { Config.AutoLogin = value; } }
            public bool SavePassword { get { return Config.SavePassword; } set { Config.SavePassword = value; } }
            public StringCollection Logins { get { return Config.Logins; } set { Config.Logins = value; } }
            public bool IsMaximized { get { return Config.IsMaximized; } set { Config.IsMaximized = value; } }
            public int FormWidth { get { return Config.FormWidth; } set { Config.FormWidth = value; } }
            public int FormHeight { get { return Config.FormHeight; } set { Config.FormHeight = value; } }
            public bool IsFirstLaunch { get { return Config.IsFirstLaunch; } set { Config.IsFirstLaunch = value; } }
            public bool ShowWizard { get { return Config.ShowWizard; } set { Config.ShowWizard = value; } }
            public bool RunBackupNow { get { return Config.RunBackupNow; } set { Config.RunBackupNow = value; } }

            /// <summary>
            /// Call this after setting properties to write the session through Config.Save. The
            /// class keeps no state of its own, so any SessionSettings instance saves the same
            /// values.
            /// </summary>
            public void Save()
            {
                Config.Save();
            }
        }
    }
}
