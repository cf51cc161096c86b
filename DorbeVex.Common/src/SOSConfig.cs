/*
 * Holds the program's single configuration object, a subclass of ApplicationConfig, and checks
 * loaded settings against a fixed table of expected keys. The private constructor fills
 * predefinedKeys from a Key array that gives each name a value type, whether it is required and
 * whether it may be empty. The static Keys property is the one place that constructs the object.
 * Load reloads through the base class and clears the validation flag, so the next IsValid reruns
 * Validate. Validate reports both loaded keys absent from the table and table keys that the base
 * class's KeyIsValid rejects.
 */
using System.Collections.Generic;

namespace DorbeVex.Common
{
    /// <summary>
    /// Sealed with a private constructor, so instances come only from Keys. It relies on the
    /// inherited instance, syncRoot and keys members and on KeyIsValid.
    /// </summary>
    public sealed class SOSConfig : ApplicationConfig
    {
        /// <summary>
        /// Maps each expected key name to its Key rules; it is filled once in the constructor and
        /// afterwards only read, by Validate.
        /// </summary>
        private readonly Dictionary<string, Key> predefinedKeys;

        /// <summary>
        /// Result of the last Validate run; it means something only while validated is true.
        /// </summary>
        private bool isValid;
        /// <summary>
        /// Set by Validate and cleared by Load; while it is false, IsValid runs Validate before
        /// answering.
        /// </summary>
        private bool validated;

        /// <summary>
        /// Builds the table of expected keys. It runs only from Keys, which creates the shared
        /// instance inside a lock on syncRoot.
        /// </summary>
        private SOSConfig()
        {
            // Uses the default ordinal, case-sensitive string comparer, so a loaded key spelled
            // "loglevel" does not match "LogLevel" and is reported as new.
            predefinedKeys = new Dictionary<string, Key>();

            // Defaults come from the Key overloads. Key("ApplicationName") is a required,
            // non-empty string; Key("PathToLogs", true) is a required string that may be empty.
            // Key("Debug", typeof(bool)) is required and non-empty, and Key("Language",
            // typeof(string), false, true) is optional and may be empty.
            // Key("SOSUA_large_file_ThresholdInKB", typeof(long), false) is optional but
            // non-empty.
            var keys = new Key[]
                {
                    new Key("MaxLogSizeInBytes", false),
                    new Key("LogFilesCount", false),
                    new Key("LogLevel", false),
                    new Key("PathToLogs", true),
                    new Key("Debug", typeof(bool)),
                    new Key("ApplicationName"),
                    new Key("CustomerTypeCode"),
                    new Key("ApplicationCaption"),
                    new Key("Language", typeof(string), false, true),
                    new Key("ShowLanguageMenu", typeof(bool)),
                    new Key("ShowWizardMenu", typeof(bool)),
                    new Key("EncryptPassword", typeof(bool)),
                    new Key("EnableTrialAccountCreation", typeof(bool)),
                    new Key("ShowAccountExpiryDate", typeof(bool)),
                    new Key("DefaultRecoveryFolder"),
                    new Key("EnablePMU", typeof(bool)),
                    new Key("FileCountSize", typeof(int)),
                    new Key("UrlWSClientService"),
                    new Key("UrlWSDataProcessing"),
                    new Key("UrlWSConfig"),
                    new Key("UrlWSRecoverVB"),
                    new Key("UrlWSUtilities"),
                    new Key("UrlWSUserService"),
                    new Key("UrlUpgrade"),
                    new Key("UrlPMUOrder"),
                    new Key("UrlOnlineHelp"),
                    new Key("UrlOnlineSupport"),
                    new Key("UrlMyAccountPage"),
                    new Key("UrlForgetPasswordPage"),
                    new Key("UrlWSRecoverServer"),
                    new Key("StandardIcon"),
                    new Key("SchedProgressIcon"),
                    new Key("TrayIconBlue"),
                    new Key("TrayIconNoBold"),
                    new Key("TrayIconGrey"),
                    new Key("PMUDialogueIcon"),
                    new Key("AutoUpdaterIcon"),
                    new Key("ImagesPath"),
                    new Key("AppIcon"),
                    new Key("ClassicView_Logo"),
                    new Key("MessageScreen"),
                    new Key("WaitAjaxBig"),
                    new Key("WaitAjaxSmall"),
                    new Key("Refresh"),
                    new Key("MenuAbout"),
                    new Key("MenuBackupNow"),
                    new Key("MenuDelete"),
                    new Key("MenuRecover"),
                    new Key("MenuRefresh"),
                    new Key("MenuReserve"),
                    new Key("MenuUpgrade"),
                    new Key("MenuWizard"),
                    new Key("WaitBox.Background"),
                    new Key("Wizards.Logo"),
                    new Key("Wizards.ClassicViewButton_Active"),
                    new Key("Wizards.ClassicViewButton_Normal"),
                    new Key("Wizards.Background"),
                    new Key("Wizards.CancelButton_Normal"),
                    new Key("Wizards.CancelButton_Active"),
                    new Key("Wizards.NextButton_Normal"),
                    new Key("Wizards.NextButton_Active"),
                    new Key("Wizards.PrevButton_Normal"),
                    new Key("Wizards.PrevButton_Active"),
                    new Key("Wizards.PrevButton_Disabled"),
                    new Key("Wizards.FinishButton_Normal"),
                    new Key("Wizards.FinishButton_Active"),
                    new Key("LaunchForm.Background"),
                    new Key("LaunchForm.Logo"),
                    new Key("LaunchForm.OnlineBackup_Normal"),
                    new Key("LaunchForm.OnlineBackup_Active"),
                    new Key("LaunchForm.OnlineRecover_Normal"),
                    new Key("LaunchForm.OnlineRecover_Active"),
                    new Key("LaunchForm.LocalBackup_Normal"),
                    new Key("LaunchForm.LocalBackup_Active"),
                    new Key("LaunchForm.LocalRecover_Normal"),
                    new Key("LaunchForm.LocalRecover_Active"),
                    new Key("LaunchForm.MessageArea_Normal"),
                    new Key("LaunchForm.MessageArea_Active"),
                    new Key("LaunchForm.AdvancedButton_Active"),
                    new Key("LaunchForm.AdvancedButton_Normal"),
                    new Key("LaunchForm.Close_Active"),
                    new Key("LaunchForm.Close_Normal"),
                    new Key("PackagesPath", true),
                    new Key("UseFreeCap", typeof(bool)),
                    new Key("UseSoapAndXfileSettings", typeof(bool)),
                    new Key("SchedProgressPicture"),
                    new Key("MessageScreenPicture"),
                    new Key("SOSUAUseDotNetCopySystem", typeof(bool)),
                    new Key("ReportsEmailDomain"),
                    new Key("gbLocalisationDebuggingOn", typeof(bool)),
                    new Key("SOSUALocalizedMode", typeof(bool)),
                    new Key("SOSUA_PmuSizeOfFileToIgnoreInKB", typeof(int)),
                    new Key("SOSUA_transfer_portionSize"),
                    new Key("SOSUA_GUI_disablePauseButton", typeof(bool)),
                    new Key("SOSUA_email_address_for_verbose_logs"),
                    new Key("SOSUA_Debug2_On", typeof(bool)),
                    new Key("EnableLiveProtect", typeof(bool)),
                    new Key("LiveProtectIcon"),
                    new Key("EnableAutoUpdate", typeof(bool)),
                    new Key("UpdateServiceURL"),
                    new Key("TextColor_OnlineBackupWizard_LeftPanel"),
                    new Key("TextColor_OnlineBackupWizard_Header"),
                    new Key("TextColor_OnlineBackupWizard_Container"),
                    new Key("TextColor_OnlineRestoreWizard_LeftPanel"),
                    new Key("TextColor_OnlineRestoreWizard_Header"),
                    new Key("TextColor_OnlineRestoreWizard_Container"),
                    new Key("TextColor_LocalBackupWizard_LeftPanel"),
                    new Key("TextColor_LocalBackupWizard_Header"),
                    new Key("TextColor_LocalBackupWizard_Container"),
                    new Key("TextColor_LocalRestoreWizard_LeftPanel"),
                    new Key("TextColor_LocalRestoreWizard_Header"),
                    new Key("TextColor_LocalRestoreWizard_Container"),
                    new Key("Parameter", typeof(bool)),
                    new Key("LiveProtectedOverlayIconIndex", typeof(int), false, false),
                    new Key("SharedOverlayIconIndex", typeof(int), false, false),
                    new Key("LiveProtectedOverlayIcon", typeof(string), false, false),
                    new Key("EnableSound", typeof(bool), false, false),
                    new Key("SOSControlsTrackIcon", typeof(string), false, false),
                    new Key("EnableProtectedOverlayIcon", typeof(bool), false, false),
                    new Key("ProtectedOverlayIconIndex", typeof(int), false, false),
                    new Key("ProtectedOverlayIcon", typeof(string), false, false),
                    new Key("CreateAccountWithCustomerType", typeof(bool), false, false),
                    new Key("EnableLiveProtectedOverlayIcon", typeof(bool), false, false),
                    new Key("BackedupOverlayIconIndex", typeof(int), false, false),
                    new Key("SharedOverlayIcon", typeof(string), false, false),
                    new Key("EnableSharedOverlayIcon", typeof(bool), false, false),
                    new Key("TempDir", typeof(string), false, false),
                    new Key("TextColor_WizardHomePages", typeof(string), false, false),
                    new Key("BackedupOverlayIcon", typeof(string), false, false),
                    new Key("EnableBackedupOverlayIcon", typeof(bool), false, false),
                    new Key("CachePath", typeof(string), true, true),
                    new Key("TempPath", typeof(string), true, true),
                    new Key("bTetherMode", typeof(bool), true, false),
                    new Key("VendorIDProductID", typeof(string), true, true),
                    new Key("SOSUA_IntelliCacheThresholdInKB", typeof(int), true, false),
                    new Key("SplashScreen", typeof(string), true, false),
                    new Key("SendTestEmailEnabled", typeof(bool), true, false),
                    new Key("TextColor_ManageMyAccount"),
                    new Key("SOSUA_transfer_max_portionSize", typeof(int), true, false),
                    new Key("TextColor_LoginScreen_Text"),
                    new Key("TextColor_AboutScreen_Text"),
                    new Key("UrlWSProtect", typeof(string), true, false),
                    new Key("SOSUA_use_config_url", typeof(bool), true, false),
                    new Key("DocumentsFilterCode"),
                    new Key("ImagesFilterCode"),
                    new Key("MusicFilterCode"),
                    new Key("VideoFilterCode"),
                    new Key("SOSUA_large_file_ThresholdInKB", typeof(long), false),
                    new Key("WizardsHome_Introduction", true),
                    new Key("WizardsHome_BackupSetup", true),
                    new Key("WizardsHome_BackupManage", true),
                    new Key("WizardsHome_RecoverDescription", true),
                    new Key("WizardsHome_LocalBackupSetup", true),
                    new Key("WizardsHome_LocalRecoverDescription", true),
                    new Key("QuestionMark"),
                    new Key("NetworkSettingsForm.Background"),
                    new Key("OptionsForm.Background"),
                    new Key("CreateNewAccountForm.Background"),
                    new Key("SmartScanner.IconDocuments"),
                    new Key("SmartScanner.IconImages"),
                    new Key("SmartScanner.IconMusic"),
                    new Key("SmartScanner.IconVideo"),
                    new Key("UrlMyAccountProfile"),
                    new Key("DefaultLocalBackupFolder"),
                    new Key("CtxMenu_Enable", false),
                    new Key("CtxMenu_ProtectMenuName"),
                    new Key("CtxMenu_ProtectMenuBitmap"),
                    new Key("LocalBackup_BackgroundImage"),
                    new Key("LocalBackup_MainIcon"),
                    new Key("LocalBackup_NormalTrayIcon"),
                    new Key("LocalBackup_GrayedTrayIcon"),
                    new Key("LocalBackup_FailIcon"),
                    new Key("ShlOverlays_ProtectedOverlayIconEnabled"),
                    new Key("ShlOverlays_ProtectedOverlayIcon"),
                    new Key("ShlOverlays_ProtectedOverlayIconIndex"),
                    new Key("ShlOverlays_BackedupOverlayIconEnabled"),
                    new Key("ShlOverlays_BackedupOverlayIcon"),
                    new Key("ShlOverlays_BackedupOverlayIconIndex"),
                    new Key("ShlOverlays_LiveProtectedOverlayIconEnabled"),
                    new Key("ShlOverlays_LiveProtectedOverlayIcon"),
                    new Key("ShlOverlays_LiveProtectedOverlayIconIndex"),
                    new Key("ShlOverlays_SharedOverlayIconEnabled"),
                    new Key("ShlOverlays_SharedOverlayIcon"),
                    new Key("ShlOverlays_SharedOverlayIconIndex"),
                    new Key("Loader_MainIcon"),
                    new Key("Loader_Background"),
                    new Key("Loader_TextColor"),
                    new Key("Loader_AllRightsReservedText"),
                    new Key("Loader_CopyrightText"),
                    new Key("Loader_DisplayVersion"),
                    new Key("Loader_CheckNetFramework"),
                    new Key("Loader_CheckNetFrameworkErrorMessage"),
                    new Key("Loader_LinkTables"),
                    new Key("Loader_LinkTablesErrorMessage"),
                    new Key("Loader_CompactDatabases"),
                    new Key("Loader_LaunchFile"),
                    new Key("Loader_InvalidSosFileErrorMessage"),
                    new Key("SOSCloseMessage"),
                    new Key("TextColor_LoginScreen_Links"),
                    new Key("TextColor_GetMoreStorageSpaceDlg_Title"),
                    new Key("UpgradeAccountMessageBoxBackgroundImagePath"),
                    new Key("TextColor_AccountExpired_Title"),
                    new Key("TextColor_AccountExpired_Text"),
                    new Key("ImagesFilterUnitLimits"),
                    new Key("MusicFilterSizeLimits"),
                    new Key("ImageExtensions"),
                    new Key("DocumentsFilterUnitLimits"),
                    new Key("VideoFilterSizeLimits"),
                    new Key("MusicExtensions"),
                    new Key("MaxSizeRecommendationLabel"),
                    new Key("VideoFilterUnitLimits"),
                    new Key("DocumentsFilterSizeLimits"),
                    new Key("ImagesFilterSizeLimits"),
                    new Key("VideoExtensions"),
                    new Key("MusicFilterUnitLimits"),
                    new Key("DocumentExtensions"),
                    new Key("UrlClientBackupService"),
                    new Key("SOSUA_KeepSessionDB"),
                    new Key("SmartScanner.Background"),
                    new Key("SmartScanner.Results.Background"),
                    new Key("SmartScanner.ColorBar"),
                    new Key("SmartScanner.ColorBarTotal"),
                    new Key("SmartScanner.Header"),
                    new Key("SmartScanner.PicBtnCloseNormal"),
                    new Key("SmartScanner.PicBtnCloseActive"),
                    new Key("TextColor_SmartScanner_Title"),
                    new Key("TextColor_SmartScanner_Texts"),
                    new Key("TextColor_SmartScanner_ButtonsForeColor"),
                    new Key("TextColor_SmartScanner_GroupBoxForeColor"),
                    new Key("TextColor_SmartScanner_Header"),
                    new Key("TextColor_NetworkSettings_Title"),
                    new Key("TextColor_Options_Title")   
                };

            // Names must be unique, because Dictionary.Add throws ArgumentException on a repeated
            // name. That would make the constructor, and so the first read of Keys, fail.
            foreach (var item in keys)
            {
                // Keyed by Name so that Validate's first pass can test a loaded key with a single
                // lookup.
                predefinedKeys.Add(item.Name, item);
            }
        }

        /// <summary>
        /// Validated lazily: the first read, or the first read after a Load, runs Validate, and
        /// later reads return the cached result until the next Load.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!validated)
                {
                    // The error text is dropped here; callers that want the messages must call
                    // Validate themselves.
                    string errorText;
                    // Validate also stores isValid and sets validated itself, so this assignment
                    // repeats what it already did.
                    isValid = Validate(out errorText);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Hides the base class's Keys with a version typed as SOSConfig.
        /// </summary>
        public static new SOSConfig Keys
        {
            get
            {
                // Double-checked locking: this outer test skips the lock once the instance exists.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Repeated under the lock so that two threads which both saw null do not
                        // each create an instance.
                        if (instance == null)
                        {
                            // Stored in the inherited instance field, so the base class sees the
                            // same object.
                            instance = new SOSConfig();
                        }
                    }
                }

                // The cast requires instance to hold a SOSConfig; if another type had filled the
                // field first, it throws InvalidCastException.
                return (SOSConfig)instance;
            }
        }

        /// <summary>
        /// Reloads through the base class while holding syncRoot, the same lock Keys uses for
        /// creation. The base result is returned unchanged, so a load reported as successful can
        /// still leave IsValid false.
        /// </summary>
        public override bool Load(string path)
        {
            bool result;
            lock (syncRoot)
            {
                // Cleared before loading, so even a failed load makes the next IsValid revalidate.
                validated = false;
                result = base.Load(path);
            }

            return result;
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first, and returns true only when
        /// neither pass finds anything. summaryErrorText is an empty string on success. Otherwise
        /// each message starts with a newline, so the whole text begins with one.
        /// </summary>
        public bool Validate(out string summaryErrorText)
        {
            var result = true;
            summaryErrorText = "";
            // First pass: every loaded entry in the inherited keys collection, iterated as
            // DictionaryEntry, must have a rule in predefinedKeys. For example, a loaded key named
            // Foo adds "Key 'Foo' is new and requirements aren't set." on a new line.
            foreach (System.Collections.DictionaryEntry item in keys)
            {
                if (!predefinedKeys.ContainsKey((string)item.Key))
                {
                    summaryErrorText += string.Format("\nKey '{0}' is new and requirements aren't set.", item.Key);
                    result = false;
                }
            }

            // Second pass: each predefined key is checked against the loaded data by KeyIsValid,
            // using its type, required flag and empty flag.
            foreach (var item in predefinedKeys)
            {
                // Called through the static Keys property, which returns the shared instance
                // (creating it if needed), rather than through this.
                var kir = Keys.KeyIsValid(item.Value.Name, item.Value.KeyType, item.Value.Required, item.Value.CanBeEmpty);
                var errorStr = "";
                // Only Empty, Required and WrongFormat produce a message; any other
                // TValidateResult leaves errorStr empty and the key counts as passing. For
                // example, if KeyIsValid reports Required for ApplicationName, the summary gains
                // "Key 'ApplicationName' is required." on a new line.
                switch (kir)
                {
                    case TValidateResult.Empty:
                        errorStr = "\nKey '{0}' is empty.";
                        break;
                    case TValidateResult.Required:
                        errorStr = "\nKey '{0}' is required.";
                        break;
                    case TValidateResult.WrongFormat:
                        errorStr = "\nKey '{0}' has wrong format.";
                        break;
                }

                // An empty errorStr means the key passed; otherwise the {0} placeholder in the
                // chosen template is filled with the key name.
                if (errorStr != "")
                {
                    summaryErrorText += string.Format(errorStr, item.Value.Name);
                    result = false;
                }
            }

            // Caching the result lets IsValid answer later reads without rerunning both passes,
            // until Load clears validated.
            isValid = result;
            validated = true;
            return result;
        }

        /// <summary>
        /// Immutable rule for one expected key: its name, value type, whether it must be present,
        /// whether an empty value is accepted, and an optional regular expression. Because it is a
        /// struct, default(Key) has a null name and type and both flags false.
        /// </summary>
        public struct Key
        {
            private readonly bool canBeEmpty;
            private readonly System.Type keyType;
            private readonly string name;
            private readonly string regExp;
            private readonly bool required;

            /// <summary>
            /// Shortest form: a required string that may not be empty and has no pattern.
            /// </summary>
            public Key(string name)
                : this(name, typeof(string))
            {
            }

            /// <summary>
            /// A required string whose emptiness rule the caller chooses, as for PathToLogs (true)
            /// and MaxLogSizeInBytes (false).
            /// </summary>
            public Key(string name, bool canBeEmpty)
                : this(name, typeof(string), true, canBeEmpty)
            {
            }

            /// <summary>
            /// A required, non-empty string that carries a regular expression; the overloads
            /// without a pattern pass an empty string instead.
            /// </summary>
            public Key(string name, string regExp)
                : this(name, typeof(string), true, false, regExp)
            {
            }

            /// <summary>
            /// A required, non-empty key of the given type, as used for the bool flags such as
            /// Debug.
            /// </summary>
            public Key(string name, System.Type keyType)
                : this(name, keyType, true)
            {
            }

            /// <summary>
            /// A non-empty key whose required flag the caller chooses.
            /// </summary>
            public Key(string name, System.Type keyType, bool required)
                : this(name, keyType, required, false)
            {
            }

            /// <summary>
            /// Sets the type and both flags explicitly and gives an empty pattern.
            /// </summary>
            public Key(string name, System.Type keyType, bool required, bool canBeEmpty)
                : this(name, keyType, required, canBeEmpty, "")
            {
            }

            /// <summary>
            /// The one constructor that assigns the fields; every other overload chains into it.
            /// </summary>
            public Key(string name, System.Type keyType, bool required, bool canBeEmpty, string regExp)
            {
                this.name = name;
                this.keyType = keyType;
                this.required = required;
                this.regExp = regExp;
                this.canBeEmpty = canBeEmpty;
            }

            /// <summary>
            /// Also serves as the dictionary key in predefinedKeys and as the name placed into
            /// Validate's messages.
            /// </summary>
            public string Name
            {
                get { return name; }
            }

            /// <summary>
            /// An empty string unless the key was built by an overload that takes a pattern.
            /// </summary>
            public string RegExpression
            {
                get { return regExp; }
            }

            public System.Type KeyType
            {
                get { return keyType; }
            }

            public bool Required
            {
                get { return required; }
            }

            public bool CanBeEmpty
            {
                get { return canBeEmpty; }
            }
        }
    }
}
