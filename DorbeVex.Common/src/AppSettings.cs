/*
 * Exposes the application's configuration as static properties backed by the SOSConfig.Keys store,
 * which the static constructor fills once from SStorage.exe.config in the application folder. Most
 * properties pass a fixed key name to GetSettings or to a private typed reader on each access and
 * return the result, sometimes combined with a base folder. Folder properties build their paths
 * from the user's Personal folder, the application folder or the images folder, and some of them
 * create the folder as a side effect of being read. Only Debug and LogLevelE keep a value in
 * static fields between reads. The nested enums describe the kind of lookup a caller asks for.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;
using DorbeVex.Common.Logging;
using System.Security.Principal;
using System.Threading;
using System.Diagnostics;
using System.Security;
using DorbeVex.Common;

namespace DorbeVex.Common{
    /// <summary>
    ///  Class defines a convenient access to the application settings.
    /// 
    /// </summary>
    public static class AppSettings{
        /// <summary>		
        /// static constructor. 
        /// Loads the application settings file.
        /// </summary>
        static AppSettings()
        {
            // The static constructor runs once, before the first use of any member, so every
            // property relies on SOSConfig.Keys having been filled here. If it throws, the
            // exception leaves the type initializer, and under .NET rules each later access to
            // AppSettings throws TypeInitializationException; the load is not retried.
            try
            {
                // Load returning false is turned into an exception, so a missing file and a loader
                // error both end in the same CorruptedConfigurationException below.
                if (!SOSConfig.Keys.Load(AppSettingsFile))
                    throw new Exception("Config is not found: " + AppSettingsFile);
            }
            catch (Exception ex)
            {
                // The caught exception becomes the inner exception, so the message naming the
                // file, or the loader's own error, stays available to whoever handles the failure.
                throw new CorruptedConfigurationException("AppSettings.ctor", ex);
            }
        }

        /// <summary>  
        /// Name of the application settings file.
        /// Property of the AppSettings class.  
        /// </summary>
        public static string AppSettingsFile
        { get { return Path.Combine(Services.SOSApplicationPath, "SStorage.exe.config"); } }

        /// <summary>		
        /// Gets a value by key name from the application settings.
        /// </summary>
        /// <param name="nameSection">Name of the key with which the specified value is associated</param>
        /// <param name="settingsType">Type of requested value: Required, DefaultValueNull, DefaultValueEmpty, DefaultValueFalse, DefaultValueTrue</param>
        /// <returns>Value</returns>                
        public static string GetSettings(string nameSection, StringSettingsType settingsType)
        {
            // Most string-valued properties below end in this call: the value comes straight from
            // the SOSConfig.Keys indexer for the key name, so the result for an absent key is
            // whatever that indexer returns.
            return SOSConfig.Keys[nameSection];
        }

        /// <summary>		
        /// Gets a value by key name from the application settings.
        /// </summary>
        /// <param name="nameSection">Name of the key with which the specified value is associated</param>
        /// <returns>Value</returns>
        public static string GetSettings(string nameSection)
        {
            // One-argument form used by nearly all string properties; it passes DefaultValueNull
            // as the settings type.
            return GetSettings(nameSection, StringSettingsType.DefaultValueNull);
        }

        /// <summary>
        /// Typed readers for integer, decimal and boolean keys. Each hands the key to the matching
        /// typed getter of SOSConfig.Keys, so parsing, and the result for an absent or malformed
        /// value, are decided by that store.
        /// </summary>
        private static Int32 GetSettingsInt(string nameSection)
        {
            return SOSConfig.Keys.GetInt(nameSection);
        }

        private static Decimal GetSettingsDecimal(string nameSection)
        {
            return SOSConfig.Keys.GetDecimal(nameSection);
        }

        private static bool GetSettingsBoolean(string nameSection, BooleanSettingsType settingsType)
        {
            return SOSConfig.Keys.GetBool(nameSection);
        }

        /// <summary>
        /// One-argument form used by all boolean properties in this class; it passes
        /// DefaultValueFalse.
        /// </summary>
        private static bool GetSettingsBoolean(string nameSection)
        {
            return GetSettingsBoolean(nameSection, BooleanSettingsType.DefaultValueFalse);
        }

        #region Hard coded stuff

        /// <summary>
        /// Builds a folder path under the user's Personal special folder. Example on Windows:
        /// folder "Backups" gets a trailing "\" and the result is the Personal folder, "\", then
        /// "Backups\"; a value that already ends in "\" is left as it is, so the separator is not
        /// doubled.
        /// </summary>
        private static string BuildFolderPath(string folder)
        {
            if ((folder != null) && (folder != string.Empty)) if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString())) folder += Path.DirectorySeparatorChar.ToString();
            // When folder is null or empty, C# string concatenation treats null as an empty
            // string, so the result is just the Personal folder followed by one separator.
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar.ToString() + folder;
        }

        /// <summary>
        /// Gets default backup folder
        /// </summary>
        public static string DefaultLocalBackupFolder
        {
            // Both default folders go through BuildFolderPath, so their settings are relative to
            // the Personal folder and come back with a trailing separator.
            get { return BuildFolderPath(SOSConfig.Keys["DefaultLocalBackupFolder"]); }
        }

        public static string DefaultRecoveryFolder
        {
            get
            {
                return BuildFolderPath(SOSConfig.Keys["DefaultRecoveryFolder"]);
            }
        }

        /// <summary>
        /// Gets default temporary folder
        /// </summary>
        public static string DefaultTempDir
        {
            get
            {
                // The user's temp path is used when it is available; only if it comes back null or
                // empty is a folder named ApplicationName plus " Temp" built under
                // Services.GetCommonPath.
                string tempPath = Path.GetTempPath();
                if (string.IsNullOrEmpty(tempPath))
                    tempPath = Path.Combine(Services.GetCommonPath(tempPath), AppSettings.ApplicationName + " Temp");

                // The folder is made with the rights it inherits, without a rule for every user:
                // the user's temp folder stays the user's own, and the common folder's rule
                // already reaches its Temp folder.
                if (!Directory.Exists(tempPath))
                {
                    // Reading this property can create a directory, so callers can write into the
                    // returned path at once; an exception from CreateDirectory leaves the getter
                    // unhandled.
                    Directory.CreateDirectory(tempPath);
                }
                return tempPath;
            }
        }

        /// <summary>
        /// Gets default images path
        /// </summary>
        public static string DefaultImagePath
        {
            get
            {
                string path = GetSettings("ImagesPath");
                // Path.Combine returns the second part unchanged when ImagesPath is rooted, so the
                // setting may be absolute or relative to the application folder. A null setting
                // makes Path.Combine throw ArgumentNullException.
                path = Path.Combine(Services.SOSApplicationPath, path);
                return path;
            }
        }

        /// <summary>
        /// Gets Images path
        /// </summary>
        public static string ImagePath
        {
            get
            {
                // Unlike DefaultImagePath, this returns the ImagesPath value as written, without
                // joining it to the application folder.
                return GetSettings("ImagesPath");
            }
        }

        /// <summary>
        /// Gets relative path to standard icon
        /// </summary>
        public static string StandardIcon
        {
            get { return GetSettings("StandardIcon"); }
        }

        /// <summary>
        /// Gets relative path to auto updater icon
        /// </summary>
        public static string AutoUpdaterIcon
        {
            get { return GetSettings("AutoUpdaterIcon"); }
        }

        public static string SplashScreen
        {
            get
            { return GetSettings("SplashScreen"); }
        }
        public static string WaitAjaxSmall
        {
            get { return GetSettings("WaitAjaxSmall"); }
        }

        public static string LiveProtectIcon
        {
            get { return GetSettings("LiveProtectIcon"); }
        }

        public static string LocalBackupIcon
        {
            get
            {
                return GetSettings("LocalBackupIcon");
            }
        }

        public static string TrayIconBlue
        {
            get { return GetSettings("TrayIconBlue"); }
        }

        public static string TrayIconNoBold
        {
            get { return GetSettings("TrayIconNoBold"); }
        }

        public static string TrayIconGrey
        {
            get { return GetSettings("TrayIconGrey"); }
        }

        public static string PMUDialogueIcon
        {
            get { return GetSettings("PMUDialogueIcon"); }
        }

        /// <summary>
        /// Gets a value indicating if LiveProtect is enabled.
        /// By default it is set to false
        /// </summary>
        public static bool EnableLiveProtect
        {
            get
            { return GetSettingsBoolean("EnableLiveProtect"); }
        }

        /// <summary>
        /// Gets a value indicating if AutoUpdate is enabled.
        /// By default it is set to false
        /// </summary>
        public static bool EnableAutoUpdate
        {
            get
            { return GetSettingsBoolean("EnableAutoUpdate"); }
        }

        public static bool EnablePMU
        {
            get
            { return GetSettingsBoolean("EnablePMU"); }
        }
        #endregion

        #region Language

        /// <summary>
        /// Besides naming the application, this value is the prefix of the fallback temp and cache
        /// folder names built in DefaultTempDir and CachePath.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                return GetSettings("ApplicationName");
            }
        }

        public static string CustomerTypeCode
        {
            get { return GetSettings("CustomerTypeCode", StringSettingsType.Required); }
        }

        /// <summary>
        /// This caption replaces the percent-delimited tag in CtxMenuProtectMenuName and
        /// LoaderCopyrightText.
        /// </summary>
        public static string ApplicationCaption
        {
            get
            { return GetSettings("ApplicationCaption"); }
        }
        public static string CopyrightCaption
        { get { return GetSettings("Copyright"); } }

        /// <summary>
        /// Backing fields for Debug. debugProcessed turns true only when a value is assigned
        /// through the setter; from then on, debugValue is returned without consulting the
        /// configuration.
        /// </summary>
        private static bool debugValue = false;
        private static bool debugProcessed = false;

        public static bool Debug
        {
            get
            {
                // The getter does not set debugProcessed, so until the setter has run, each read
                // goes back to the Debug key and overwrites debugValue. After an assignment, reads
                // return the assigned value.
                if (!debugProcessed)
                    debugValue = GetSettingsBoolean("Debug");
                return debugValue;
            }
            set
            {
                debugValue = value;
                debugProcessed = true;
            }
        }

        public static bool EnableSound
        {
            get
            { return GetSettingsBoolean("EnableSound"); }
        }

        /// <summary>
        /// Culture and SpecificCulture both read the Language key, so they return the same string.
        /// </summary>
        public static string Culture
        {
            get
            { return GetSettings("Language"); }
        }

        public static string SpecificCulture
        {
            get
            { return GetSettings("Language"); }
        }

        /// <summary>
        /// A constant, not read from the configuration.
        /// </summary>
        public static bool CreateAccountWithCustomerType
        {
            get
            {
                return true;
            }
        }

        public static bool ShowLanguageMenu
        {
            get
            { return GetSettingsBoolean("ShowLanguageMenu"); }
        }

        /// <summary>
        /// Control is wizard menu item part of traymenu
        /// </summary>
        public static bool ShowWizardMenu
        {
            get
            { return GetSettingsBoolean("ShowWizardMenu"); }
        }

        /// <summary>
        /// Control is LocalBackup menu item part of traymenu
        /// </summary>
        public static bool ShowLocalBackup
        {
            get
            { return GetSettingsBoolean("ShowLocalBackup"); }
        }

        /// <summary>
        /// Gets a value indicating if new trial accounts can be automatically created during client service registration
        /// </summary>
        public static bool EnableTrialAccountCreation
        {
            get
            { return GetSettingsBoolean("EnableTrialAccountCreation"); }
        }

        public static bool ShowAccountExpiryDate
        {
            get { return GetSettingsBoolean("ShowAccountExpiryDate"); }
        }

        /// <summary>
        /// Calls SOSConfig.Keys.GetBool directly, the same call GetSettingsBoolean makes, so the
        /// result is the same as going through the helper.
        /// </summary>
        public static bool SendTestEmailEnabled
        {
            get { return SOSConfig.Keys.GetBool("SendTestEmailEnabled"); }
        }

        /// <summary>
        /// Gets a value indicating if we are going to encrypt password
        /// </summary>
        public static bool EncryptPassword
        { get { return GetSettingsBoolean("EncryptPassword"); } }

        #endregion

        #region Logging Properties

        /// <summary>		
        /// The string-type logging setting.
        /// </summary>
        public static string LogLevel
        {
            // Raw text of the log level; LogLevelE parses it once and keeps the enum value.
            get
            { return GetSettings("LogLevel"); }
        }

        /// <summary>
        /// Cache for LogLevelE. logLevelLoaded is set after the first parse attempt, whether that
        /// attempt succeeded or not, and logLevelE holds whatever was parsed.
        /// </summary>
        static bool logLevelLoaded = false;
        static LogLevel logLevelE;

        /// <summary>		
        /// The enumerated-type logging setting.
        /// </summary>
        public static LogLevel LogLevelE
        {
            get
            {
                if (!logLevelLoaded)
                {
                    // Here typeof(LogLevel) names the enum type from DorbeVex.Common.Logging,
                    // while the bare LogLevel argument is the string property above. The true
                    // argument makes the parse ignore case, so text that differs from a member
                    // name only in letter case still matches.
                    try
                    { logLevelE = (LogLevel)Enum.Parse(typeof(LogLevel), LogLevel, true); }
                    catch
                    { }
                    // A null key, or text that matches no member, makes Enum.Parse throw. The
                    // empty catch swallows it and logLevelE keeps its default, the enum's zero
                    // value. Because the flag is set either way, the key is not read again for the
                    // life of the process.
                    logLevelLoaded = true;
                }
                return logLevelE;
            }
        }

        /// <summary>
        /// Maximum size of the log file
        /// </summary>
        public static int MaxLogSizeInBytes { get { return GetSettingsInt("MaxLogSizeInBytes"); } }
        
        /// <summary>
        /// Number of log files
        /// </summary>
        public static int LogFilesCount { get { return GetSettingsInt("LogFilesCount"); } }

        #endregion

        #region SOS online support, my account, forgot password and etc. links

        public static string UrlOnlineHelp
        {
            get
            { return GetSettings("UrlOnlineHelp"); }
        }

        public static string UrlMyAccountPage
        {
            get
            { return GetSettings("UrlMyAccountPage"); }
        }

        public static string UrlForgetPasswordPage
        {
            get
            { return GetSettings("UrlForgetPasswordPage"); }
        }

        public static string UrlWSBCreateAccount
        {
            get
            { return GetSettings("UrlWSBCreateAccount"); }
        }

        /// <summary>
        /// Reads the key "BetaFeedbackURL", whose name differs from the property's.
        /// </summary>
        public static string UrlBetaFeedback
        {
            get
            { return GetSettings("BetaFeedbackURL"); }
        }

        public static string UrlOnlineSupport
        {
            get
            { return GetSettings("UrlOnlineSupport"); }
        }
        #endregion

        #region Web Services Urls

        public static string UrlWSDataProcessing
        {
            get
            {
                return GetSettings("UrlWSDataProcessing");
            }
        }
        public static string UrlWSRecoverVB
        {
            get
            { return AppSettings.GetSettings("UrlWSRecoverVB"); }
        }

        /// <summary>
        /// Reads the key "UrlWSRecoverServer", which ends in "Server" where the property name ends
        /// in "Service".
        /// </summary>
        public static string UrlWSRecoverService
        {
            get
            { return AppSettings.GetSettings("UrlWSRecoverServer"); }
        }

        public static string UrlWSConfig
        {
            get
            { return AppSettings.GetSettings("UrlWSConfig"); }
        }

        public static string UrlWSUtilities
        {
            get
            { return AppSettings.GetSettings("UrlWSUtilities"); }
        }

        public static string UrlWSAuthentication
        {
            get
            { return AppSettings.GetSettings("UrlWSAuthentication"); }
        }

        public static string UrlWSClientService
        {
            get
            { return AppSettings.GetSettings("UrlWSClientService"); }
        }

        public static string UrlWSUserService
        {
            get
            { return AppSettings.GetSettings("UrlWSUserService"); }
        }

        public static string UrlUpgrade
        {
            get
            { return AppSettings.GetSettings("UrlUpgrade"); }
        }

        public static string UrlPMUOrder
        {
            get
            { return AppSettings.GetSettings("UrlPMUOrder"); }
        }

        public static string UrlMyAccountProfile
        {
            get { return GetSettings("UrlMyAccountProfile"); }
        }

        public static string UrlPartnerCreateAccount
        {
            get
            { return GetSettings("UrlPartnerCreateAccount"); }
        }

        public static string UrlClientBackupService
        {
            get
            { return GetSettings("UrlClientBackupService"); }
        }

        #endregion

        #region Date and time formats
        /// <summary>
        /// Format for time representation. By default "(12-hour clock) hh:mm tt"
        /// </summary>
        public static string TimeFormat
        {
            get
            {
                // A fixed 12-hour pattern, not read from the configuration. Under a culture whose
                // designators are AM and PM, 14:05 formats as "02:05 PM".
                return "hh:mm tt";
            }
        }

        /// <summary>
        /// Short date format. By default "MM/dd/yyyy"
        /// </summary>
        public static string ShortDateFormat
        {
            get
            {
                // A fixed month/day/year pattern. In .NET custom formats, "/" is replaced by the
                // current culture's date separator, so the slashes may come out differently; the
                // fifth of March formats as "03/05/" under an invariant-style culture, followed by
                // the four-digit year.
                return "MM/dd/yyyy";
            }
        }

        /// <summary>
        /// Long date format. By default "dddd dd MMMM yyyy"
        /// </summary>
        public static string LongDateFormat
        {
            get
            {
                // Full weekday name, two-digit day, full month name and four-digit year. The names
                // are taken from the culture used for formatting.
                return "dddd dd MMMM yyyy";
            }
        }
        #endregion

        #region File types filterings

        public static string DocumentsFilterCode
        {
            get
            { return GetSettings("DocumentsFilterCode"); }
        }

        public static string ImagesFilterCode
        {
            get
            { return GetSettings("ImagesFilterCode"); }
        }

        public static string MusicFilterCode
        {
            get
            { return GetSettings("MusicFilterCode"); }
        }

        public static string VideoFilterCode
        {
            get
            { return GetSettings("VideoFilterCode"); }
        }

        /// <summary>
        /// Each size-limit property pairs two keys. One holds two comma-separated numbers and the
        /// other two comma-separated SizeUnit names, and GetFileSizeLimits joins them by position.
        /// </summary>
        public static FileSize[] DocumentsSizeLimits { get { return GetFileSizeLimits("DocumentsFilterSizeLimits", "DocumentsFilterUnitLimits"); } }

        public static FileSize[] ImagesSizeLimits { get { return GetFileSizeLimits("ImagesFilterSizeLimits", "ImagesFilterUnitLimits"); } }

        public static FileSize[] MusicSizeLimits { get { return GetFileSizeLimits("MusicFilterSizeLimits", "MusicFilterUnitLimits"); } }

        public static FileSize[] VideoSizeLimits { get { return GetFileSizeLimits("VideoFilterSizeLimits", "VideoFilterUnitLimits"); } }

        /// <summary>
        /// Reads two parallel settings and returns exactly two FileSize values. Only the first two
        /// entries of each list are used. A list with fewer than two entries throws
        /// IndexOutOfRangeException, and a missing key gives null, so Split throws
        /// NullReferenceException.
        /// </summary>
        private static FileSize[] GetFileSizeLimits(string sizeSection, string unitSection)
        {
            string resultSize = GetSettings(sizeSection);
            string[] stringSizes = resultSize.Split(',');
            // Convert.ToUInt64 throws FormatException for non-numeric text and OverflowException
            // for negative numbers. For example, "10,200" gives 10 and 200, while "10,-1" throws
            // on its second entry.
            ulong[] sizeLimits = new ulong[] { Convert.ToUInt64(stringSizes[0]), Convert.ToUInt64(stringSizes[1]) };

            string resultUnit = GetSettings(unitSection);
            string[] stringUnits = resultUnit.Split(',');

            SizeUnit[] unitLimits = new SizeUnit[2];

            // Enum.Parse is case-sensitive here, unlike the LogLevel parse, so unit names must
            // match the SizeUnit member names exactly. An unknown name throws ArgumentException.
            unitLimits[0] = (SizeUnit)Enum.Parse(typeof(SizeUnit), stringUnits[0]);
            unitLimits[1] = (SizeUnit)Enum.Parse(typeof(SizeUnit), stringUnits[1]);

            // The first number pairs with the first unit and the second number with the second
            // unit, so "10,200" and two unit names give FileSize(10, first unit) and FileSize(200,
            // second unit).
            return new FileSize[2] { new FileSize(sizeLimits[0], unitLimits[0]), new FileSize(sizeLimits[1], unitLimits[1]) };
        }

        public static string MaxSizeRecommendationLabel
        {
            get { return GetSettings("MaxSizeRecommendationLabel"); }
        }

        public static string[] DocumentExtensions
        {
            get
            {
                // The extension lists go through the Split helper below, so an absent or empty key
                // gives an empty array rather than null.
                return Split(GetSettings("DocumentExtensions"));
            }
        }

        public static string[] ImageExtensions
        {
            get
            {
                return Split(GetSettings("ImageExtensions"));
            }
        }

        public static string[] MusicExtensions
        {
            get
            {
                return Split(GetSettings("MusicExtensions"));
            }
        }

        public static string[] VideoExtensions
        {
            get
            {
                return Split(GetSettings("VideoExtensions"));
            }
        }

        /// <summary>
        /// Splits on both commas and spaces and drops empty pieces, so "a, b,,c" gives the three
        /// items a, b and c. Null or empty input returns an empty array, so callers never have to
        /// check for null.
        /// </summary>
        private static string[] Split(string value)
        {
            if (!string.IsNullOrEmpty(value))
            { return value.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries); }
            else
                return new string[0];
        }

        #endregion

        #region Software update and releases

        public static string PackagesPath
        {
            get
            {
                string path = GetSettings("PackagesPath");
                // An empty or missing PackagesPath falls back to a "packages" folder inside the
                // application folder.
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Services.SOSApplicationPath, "packages");
                return path;
            }
        }

        #endregion

        #region Advanced file backup

        public static string CachePath
        {
            get
            {
                string path = GetSettings("CachePath");
                // An empty or missing CachePath falls back to a folder named ApplicationName plus
                // " Cache" inside the application folder. If ApplicationName is null,
                // concatenation leaves just " Cache".
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Services.SOSApplicationPath, AppSettings.ApplicationName + " Cache");
                return path;
            }
        }
        #endregion

        #region Logs

        /// <summary>
        /// Gets path to logs
        /// </summary>
        public static string PathToLogs
        {
            get
            {
                // Resolves the log folder in up to three attempts, each of which must also create
                // the folder. Any exception in the first two is swallowed and the next attempt is
                // tried, so only the last one reports failure.
                string resultPath = GetSettings("PathToLogs");
                try
                {
                    String pathToLogs = String.Empty;
                    // The expansion writes into a StringBuilder with capacity 255, and that same
                    // size is passed to Services.ExpandEnvironmentStrings as the buffer length.
                    StringBuilder dest = new StringBuilder(255);
                    Services.ExpandEnvironmentStrings(resultPath, dest, 255);
                    // Only the first %NAME% token still present is replaced, using the config
                    // value stored under NAME. Example: if "%LogRoot%\Logs" comes back from the
                    // expansion unchanged, the token "%LogRoot%" is found, the key LogRoot is
                    // read, and its value takes the token's place. A second leftover token would
                    // stay in the path.
                    pathToLogs = dest.ToString();
                    // Half resolve path
                    string val = new Regex(@"\%\w+\%").Match(pathToLogs).Value;
                    // A variable left after the expansion is replaced by the setting of that name.
                    if (val.Length > 0)
                        pathToLogs = pathToLogs.Replace(val, AppSettings.GetSettings(
                            new Regex(@"\w+").Match(val).Value));

                    // If the folder cannot be created, the IOException is caught by the empty
                    // catch below, and control moves on to the setting as written.
                    if (!Services.CreatePathIfNotExist(pathToLogs))
                        throw new IOException(string.Format("Cannot create output directory for logs with path [{0}]", pathToLogs));
                    return pathToLogs;
                }
                catch { }
                try{
                    // Second attempt: the setting as written, without expansion or substitution.
                    // It is used only when it is non-empty; otherwise control falls through to the
                    // last attempt.
                    if (!String.IsNullOrEmpty(resultPath)){
                        if (!Services.CreatePathIfNotExist(resultPath)){
                            throw new IOException(string.Format("Cannot create output directory for logs with path [{0}]", resultPath));
                        }
                        return resultPath;
                    }
                }
                catch { }
                try{
                    // Last attempt: a "Logs" folder under Services.GetCommonPath. If this also
                    // fails, the empty-handed catch reports the configuration as corrupted.
                    resultPath = Path.Combine(Services.GetCommonPath(resultPath), "Logs");
                    if (!Services.CreatePathIfNotExist(resultPath)){
                        throw new IOException(string.Format("Cannot create output directory for logs with path [{0}]", resultPath));
                    }
                    return resultPath;
                }
                catch{
                    throw new CorruptedConfigurationException("Path for logs not found");
                }
            }
        }
        #endregion

        #region Backup Location Selection UI
        /// <summary>
        /// Tether mode for beta build
        /// </summary>
        public static bool TetherMode
        { get { return AppSettings.GetSettingsBoolean("bTetherMode"); } }

        /// <summary>
        /// Vendor ID and product ID
        /// </summary>
        public static string VendorIDProductID
        {
            get
            {
                return AppSettings.GetSettings("VendorIDProductID");
            }
        }

        /// <summary>
        /// Capped or not
        /// </summary>
        public static bool UseFreeCap { get { return AppSettings.GetSettingsBoolean("UseFreeCap"); } }

        /// <summary>
        /// Gets SOAP and XFiles settings
        /// </summary>
        public static bool UseSoapAndXfileSettings { get { return GetSettingsBoolean("UseSoapAndXfileSettings"); } }

        /// <summary>
        /// Gets relative path to sched progress image
        /// </summary>
        public static string SchedProgressPicture
        {
            get { return GetSettings("SchedProgressPicture"); }
        }

        /// <summary>
        ///  Gets relative path to message screen image
        /// </summary>
        public static string MessageScreenPicture
        {
            get { return GetSettings("MessageScreenPicture"); }
        }

        /// <summary>
        /// Gets a value indicating if we are going to use .Net Framework methods in the SOSUA.dll
        /// </summary>
        public static bool SOSUAUseDotNetCopySystem
        { get { return GetSettingsBoolean("SOSUAUseDotNetCopySystem"); } }

        /// <summary>
        /// Gets email domain branded for the given subsidiary
        /// </summary>
        public static string ReportsEmailDomain
        {
            get { return GetSettings("ReportsEmailDomain"); }
        }

        /// <summary>
        /// Gets a value indicating if we are going to translate from the english to other languages
        /// </summary>
        public static bool LocalisationDebuggingOn
        { get { return GetSettingsBoolean("gbLocalisationDebuggingOn"); } }

        /// <summary>
        /// Gets a value indicating if SOSUA localization is on
        /// </summary>
        public static bool SOSUALocalizedMode
        { get { return GetSettingsBoolean("SOSUALocalizedMode"); } }

        /// <summary>
        /// Gets size limitation for the PMU in KB
        /// </summary>
        public static double SOSUAPmuSizeOfFileToIgnoreInKB
        { get { return Decimal.ToDouble(GetSettingsDecimal("SOSUA_PmuSizeOfFileToIgnoreInKB")); } }

        /// <summary>
        /// Gets portion size for the xFile transfer in KB
        /// </summary>
        public static double SOSUATransferPortionSize
        { get { return Decimal.ToDouble(GetSettingsDecimal("SOSUA_transfer_portionSize")); } }

        public static bool SOSUAGUIDisablePauseButton
        { get { return GetSettingsBoolean("SOSUA_GUI_disablePauseButton"); } }

        /// <summary>
        /// Gets email address to send verbose logs
        /// </summary>
        public static string SOSUAEmailAddressForVerboseLogs
        { get { return GetSettings("SOSUA_email_address_for_verbose_logs"); } }

        public static bool SOSUADebug2On
        { get { return GetSettingsBoolean("SOSUA_Debug2_On"); } }

        public static double SOSUATransferMaxPortionSize
        { get { return Decimal.ToDouble(GetSettingsDecimal("SOSUA_transfer_max_portionSize")); } }

        public static string UrlWSProtect
        { get { return GetSettings("UrlWSProtect"); } }

        public static bool SOSUAUseConfigUrl
        { get { return GetSettingsBoolean("SOSUA_use_config_url"); } }

        public static double SOSUALargeFileThresholdInKB
        { get { return Decimal.ToDouble(GetSettingsDecimal("SOSUA_large_file_ThresholdInKB")); } }

        public static double SOSUAIntelliCacheThresholdInKB
        { get { return Decimal.ToDouble(GetSettingsDecimal("SOSUA_IntelliCacheThresholdInKB")); } }


        #endregion

        #region Wizards home
        public static string WizardsIntroduction
        {
            get { return GetSettings("WizardsHome_Introduction"); }
        }

        public static string WizardsBackupSetup
        {
            get { return GetSettings("WizardsHome_BackupSetup"); }
        }

        public static string WizardsBackupManage
        {
            get { return GetSettings("WizardsHome_BackupManage"); }
        }

        public static string WizardsRecoverDescription
        {
            get { return GetSettings("WizardsHome_RecoverDescription"); }
        }

        public static string WizardsLocalBackupSetup
        {
            get { return GetSettings("WizardsHome_LocalBackupSetup"); }
        }

        public static string WizardsLocalRecoverDescription
        {
            get { return GetSettings("WizardsHome_LocalRecoverDescription"); }
        }
        #endregion

        #region Contextual Menu

        public static bool CtxMenuEnable
        {
            get { return GetSettingsBoolean("CtxMenu_Enable"); }
        }

        public static string CtxMenuProtectMenuBitmap
        {
            // The bitmap setting is relative to DefaultImagePath unless it is rooted, in which
            // case Path.Combine returns it unchanged. The local backup, shell overlay, loader and
            // upgrade image properties below resolve their paths the same way.
            get { return Path.Combine(DefaultImagePath, GetSettings("CtxMenu_ProtectMenuBitmap")); }
        }

        public static string CtxMenuProtectMenuName
        {
            get
            {
                string res = GetSettings("CtxMenu_ProtectMenuName");
                // \D+ is greedy and also matches "%", so the match runs from the first percent
                // sign to the last one. "Protect with %App%" becomes "Protect with " followed by
                // ApplicationCaption, and in "%A% and %B%" the whole span is replaced. A tag
                // containing a digit, such as "%1%", does not match. A missing key makes
                // Regex.Match throw ArgumentNullException.
                Regex regEx = new Regex(@"\%\D+\%");
                System.Text.RegularExpressions.Match tagMatches = regEx.Match(res);
                // String.Replace replaces every occurrence of the matched text, not only the
                // position where it was found.
                if (tagMatches.Success)
                { res = res.Replace(tagMatches.Value, AppSettings.ApplicationCaption); }	
                return res;

            }
        }
        #endregion

        #region Local backup feature

        public static string LocalBackupBackgroundImage
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("LocalBackup_BackgroundImage")); }
        }

        public static string LocalBackupMainIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("LocalBackup_MainIcon")); }
        }

        public static string LocalBackupNormalTrayIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("LocalBackup_NormalTrayIcon")); }
        }

        public static string LocalBackupGrayedTrayIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("LocalBackup_GrayedTrayIcon")); }
        }

        public static string LocalBackupFailIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("LocalBackup_FailIcon")); }
        }

        #endregion

        #region Shell Overlays
        public static bool ShlOverlaysProtectedOverlayIconEnabled
        {
            get { return GetSettingsBoolean("ShlOverlays_ProtectedOverlayIconEnabled"); }
        }

        public static string ShlOverlaysProtectedOverlayIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("ShlOverlays_ProtectedOverlayIcon")); }
        }

        public static int ShlOverlaysProtectedOverlayIconIndex
        {
            get { return GetSettingsInt("ShlOverlays_ProtectedOverlayIconIndex"); }
        }

        public static bool ShlOverlaysBackedupOverlayIconEnabled
        {
            get { return GetSettingsBoolean("ShlOverlays_BackedupOverlayIconEnabled"); }
        }

        public static string ShlOverlaysBackedupOverlayIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("ShlOverlays_BackedupOverlayIcon")); }
        }

        public static int ShlOverlaysBackedupOverlayIconIndex
        {
            get { return GetSettingsInt("ShlOverlays_BackedupOverlayIconIndex"); }
        }

        public static bool ShlOverlaysLiveProtectedOverlayIconEnabled
        {
            get { return GetSettingsBoolean("ShlOverlays_LiveProtectedOverlayIconEnabled"); }
        }

        public static string ShlOverlaysLiveProtectedOverlayIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("ShlOverlays_LiveProtectedOverlayIcon")); }
        }

        public static int ShlOverlaysLiveProtectedOverlayIconIndex
        {
            get { return GetSettingsInt("ShlOverlays_LiveProtectedOverlayIconIndex"); }
        }

        public static bool ShlOverlaysSharedOverlayIconEnabled
        {
            get { return GetSettingsBoolean("ShlOverlays_LiveProtectedOverlayIconEnabled"); }
        }

        public static string ShlOverlaysSharedOverlayIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("ShlOverlays_LiveProtectedOverlayIcon")); }
        }

        public static int ShlOverlaysSharedOverlayIconIndex
        {
            get { return GetSettingsInt("ShlOverlays_LiveProtectedOverlayIconIndex"); }
        }
        #endregion

        #region Loader

        public static string LoaderMainIcon
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("Loader_MainIcon")); }
        }

        public static string LoaderBackground
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("Loader_Background")); }
        }

        public static Color LoaderTextColor
        {
            // Color.FromName accepts known color names. An unknown name gives a Color that carries
            // the name but has an ARGB value of zero, so its alpha is zero and it draws as fully
            // transparent.
            get { return Color.FromName(GetSettings("Loader_TextColor")); }
        }

        public static string LoaderAllRightsReservedText
        {
            get { return GetSettings("Loader_AllRightsReservedText"); }
        }

        public static string LoaderCopyrightText
        {
            get {
                string res = GetSettings("Loader_CopyrightText");
                Regex regEx = new Regex(@"\%\D+\%");
                System.Text.RegularExpressions.Match tagMatch = regEx.Match(res);
                // Same substitution as CtxMenuProtectMenuName: the greedy span from the first to
                // the last percent sign is replaced by ApplicationCaption, and text without such a
                // span is returned unchanged.
                if (!tagMatch.Success)
                    return res;
                return res.Replace(tagMatch.Value, AppSettings.ApplicationCaption);
            }
        }

        public static bool LoaderDisplayVersion
        {
            get {return GetSettingsBoolean("Loader_DisplayVersion"); }
        }

        public static string LoaderCheckNetFramework
        {
            get { return GetSettings("Loader_CheckNetFramework"); }
        }

        public static string LoaderCheckNetFrameworkErrorMessage
        {
            get { return GetSettings("Loader_CheckNetFrameworkErrorMessage"); }
        }

        public static string LoaderLinkTables
        {
            get { return GetSettings("Loader_LinkTables"); }
        }

        public static string LoaderLinkTablesErrorMessage
        {
            get { return GetSettings("Loader_LinkTablesErrorMessage"); }
        }

        public static string LoaderCompactDatabases
        {
            get { return GetSettings("Loader_CompactDatabases"); }
        }

        public static string LoaderLaunchFile
        {
            // The launch file is resolved against the application folder, not the images folder
            // like the loader images above.
            get { return Path.Combine(Services.SOSApplicationPath, GetSettings("Loader_LaunchFile")); }
        }

        public static string LoaderInvalidSosFileErrorMessage
        {
            get { return GetSettings("Loader_InvalidSosFileErrorMessage"); }
        }

        public static string SOSCloseMessage
        {
            get { return GetSettings("SOSCloseMessage"); }
        }

        #endregion

        #region WebIT Web updates
        public static string UpgradeAccountMessageBoxBackgroundImagePath
        {
            get { return Path.Combine(DefaultImagePath, GetSettings("UpgradeAccountMessageBoxBackgroundImagePath")); }
        }
        #endregion

        #region Types
        /// <summary>
        /// Requirement levels for boolean lookups. The one-argument GetSettingsBoolean passes
        /// DefaultValueFalse.
        /// </summary>
        public enum BooleanSettingsType
        {
            Required, DefaultValueFalse, DefaultValueTrue
        }

        /// <summary>
        /// Requirement levels for string lookups. The one-argument GetSettings passes
        /// DefaultValueNull, and CustomerTypeCode asks for Required.
        /// </summary>
        public enum StringSettingsType
        {
            Required, DefaultValueNull, DefaultValueEmpty
        }
        #endregion
    }

}
