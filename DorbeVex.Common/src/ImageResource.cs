/*
 * Loads skin images, icons and bitmaps from files under one folder and keeps each loaded object
 * for the life of the process. Each named property passes a fixed setting key to
 * GetImageFromSettings, GetIconFromSettings or GetBitmapFromSettings. These turn the key into a
 * file name through AppSettings.GetSettings and hand it to the matching FromFile method. The
 * FromFile methods check the two shared tables, call a private loader on the first request for a
 * name, and store whatever it returns, null included. The loaders build the full path from
 * ImagesPath, which is read from Settings.Folders.DefaultImagePath on first use, and failures come
 * back as null, most of them logged through SysLog.
 */
namespace DorbeVex.Common
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Security.Permissions;

    /// <summary>
    /// Static cache of skin images and icons, keyed by file name relative to ImagesPath. All
    /// members are static, and the private constructor stops the class from being instantiated.
    /// </summary>
    public sealed class ImageResource
    {
        /// <summary>
        /// Null means not yet resolved. If DefaultImagePath itself yields null, the field stays
        /// null and the ImagesPath getter reads the setting again on each call.
        /// </summary>
        private static string _ImagesPath = null;
        /// <summary>
        /// Records which file names have had a load attempted. It is kept apart from tbl_key_Image
        /// so that a file that failed to load, and was cached as null, is not read from disk again.
        /// </summary>
        private static Hashtable tbl_key_Called = new Hashtable();
        /// <summary>
        /// One table holds Image, Icon and Bitmap values together. The same file name requested
        /// through two different getters returns the object loaded by the first, and the cast in
        /// the second getter then throws.
        /// </summary>
        private static Hashtable tbl_key_Image = new Hashtable();

        private ImageResource()
        {
        }

        /// <summary>
        /// Each read repeats the settings lookup, and only the file load is cached. If the AppIcon
        /// setting later names another file, the next read loads and caches that file, while the
        /// old icon stays in the table.
        /// </summary>
        public static Icon AppIcon
        {
            get
            {
                return GetIconFromSettings("AppIcon");
            }
        }

        public static Icon AutoUpdaterIcon
        {
            get
            {
                return GetIconFromSettings("AutoUpdaterIcon");
            }
        }

        public static Image ClassicViewLogo
        {
            get
            {
                return GetImageFromSettings("ClassicView_Logo");
            }
        }

        public static Image CreateNewAccountBackground
        {
            get
            {
                return GetImageFromSettings("CreateNewAccountForm.Background");
            }
        }

        /// <summary>
        /// Keys are compared as ordinary strings, so the check is case-sensitive: "Logo.png" and
        /// "logo.png" are two cache entries, and each loads the file separately. A null fileName
        /// makes the Hashtable indexer throw ArgumentNullException, which the catch below logs
        /// before returning null.
        /// </summary>
        public static Image GetImageFromFile(string fileName)
        {
            try
            {
                // The Called flag is set before loading. If the load throws, later calls return
                // the null that was cached instead of retrying.
                if (tbl_key_Called[fileName] == null)
                {
                    tbl_key_Called[fileName] = true;
                    // LoadImageFile catches decode errors itself, so an exception here comes from
                    // building the path, for example a null ImagesPath passed to Path.Combine. No
                    // entry is stored then, and because the Hashtable indexer returns null for a
                    // missing key, later calls still return null.
                    tbl_key_Image[fileName] = LoadImageFile(fileName);
                }
                // Every caller with the same file name gets the same shared instance. Disposing it
                // breaks the image for all other users.
                return (Image) tbl_key_Image[fileName];
            }
            catch (Exception exception)
            {
                // Any exception, including an invalid cast from a mismatched cached type, is
                // logged and turned into a null return.
                SysLog.Error(exception, "ImageService.GetImageFromFile([{0}])", new object[] { fileName });
                return null;
            }
        }

        /// <summary>
        /// Resolves a setting key to a file name, then loads through the shared cache. It returns
        /// null on any failure, so callers must handle a missing image.
        /// </summary>
        public static Image GetImageFromSettings(string keyName)
        {
            // Starts as null so the catch below can tell whether AppSettings.GetSettings returned
            // before the failure.
            string str = null;
            try
            {
                str = AppSettings.GetSettings(keyName);
                // GetImageFromFile catches and logs its own load failures and returns null, so a
                // failed load comes back through here without entering the catch below.
                return GetImageFromFile(str);
            }
            catch (Exception exception)
            {
                // Substitutes a placeholder so the log line shows that the settings lookup itself
                // failed, rather than printing an empty file name.
                if (str == null)
                {
                    str = "(null)";
                }
                // The message is fully formatted before the call, so the trailing empty array
                // supplies no further arguments.
                SysLog.Error(exception, string.Format("ImageService.GetImage(key=[{0}]); filename=[{1}]", keyName, str), new object[0]);
                return null;
            }
        }

        /// <summary>
        /// Icon does not derive from Image, so a name first loaded through GetImageFromFile or
        /// GetBitmapFromFile fails the cast here, and a name first loaded here fails the casts in
        /// those methods.
        /// </summary>
        public static Icon GetIconFromFile(string fileName)
        {
            try
            {
                // Same caching rule as GetImageFromFile: the first call decides the result, and a
                // failure is never retried.
                if (tbl_key_Called[fileName] == null)
                {
                    tbl_key_Called[fileName] = true;
                    // LoadIconFile returns null for a missing file, and that null is stored. The
                    // icon stays null for the rest of the process even if the file is added later.
                    tbl_key_Image[fileName] = LoadIconFile(fileName);
                }
                // Nothing in this class removes entries from either table or disposes cached
                // objects, so every loaded image and icon lives until the process exits.
                return (Icon) tbl_key_Image[fileName];
            }
            catch (Exception exception)
            {
                SysLog.Error(exception, string.Format("ImageService.GetImageFromFile([{0}])", fileName), new object[0]);
                return null;
            }
        }

        public static Icon GetIconFromSettings(string keyName)
        {
            string str = null;
            try
            {
                str = AppSettings.GetSettings(keyName);
                return GetIconFromFile(str);
            }
            catch (Exception exception)
            {
                if (str == null)
                {
                    str = "(null)";
                }
                // The key and file name are passed as format arguments, unlike in
                // GetImageFromSettings, where the message is formatted before logging.
                SysLog.Error(exception, "ImageService.GetIconFromSettings(key =[{0}]); filename=[{1}]", new object[] { keyName, str });
                return null;
            }
        }

        /// <summary>
        /// Bitmap derives from Image, so an entry first loaded here is returned unchanged by
        /// GetImageFromFile for the same name. A Bitmap request for an entry first loaded as an
        /// Icon fails the cast.
        /// </summary>
        public static Bitmap GetBitmapFromFile(string fileName)
        {
            try
            {
                // Same caching rule as GetImageFromFile. The table is shared, so a key first
                // loaded as Image fails the Bitmap cast here.
                if (tbl_key_Called[fileName] == null)
                {
                    tbl_key_Called[fileName] = true;
                    tbl_key_Image[fileName] = LoadBitmapFile(fileName);
                }
                return (Bitmap)tbl_key_Image[fileName];
            }
            catch (Exception exception)
            {
                SysLog.Error(exception, string.Format("ImageService.GetImageFromFile([{0}])", fileName), new object[0]);
                return null;
            }
        }

        public static Bitmap GetBitmapFromSettings(string keyName)
        {
            string str = null;
            try
            {
                str = AppSettings.GetSettings(keyName);
                return GetBitmapFromFile(str);
            }
            catch (Exception exception)
            {
                if (str == null)
                {
                    str = "(null)";
                }
                SysLog.Error(exception, "ImageService.GetImage(key=[{0}]); filename=[{1}]", new object[] { keyName, str });
                return null;
            }
        }

        /// <summary>
        /// This goes through the Image path, while MenuRefresh goes through the Icon path. They use
        /// separate settings keys and clash in the cache only if both keys name the same file.
        /// </summary>
        public static Image Refresh
        {
            get
            {
                return GetImageFromSettings("Refresh");
            }
        }

        /// <summary>
        /// The Active and Normal images use separate keys and separate cache entries, so each is
        /// read from disk only on its own first request, not together with its pair.
        /// </summary>
        public static Image LaunchFormAdvancedButtonActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.AdvancedButton_Active");
            }
        }

        public static Image LaunchFormAdvancedButtonNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.AdvancedButton_Normal");
            }
        }

        public static Image LaunchFormBackground
        {
            get
            {
                return GetImageFromSettings("LaunchForm.Background");
            }
        }

        public static Image LaunchFormCloseActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.Close_Active");
            }
        }

        public static Image LaunchFormCloseNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.Close_Normal");
            }
        }

        public static Image LaunchFormLocalBackupActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.LocalBackup_Active");
            }
        }

        public static Image LaunchFormLocalBackupNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.LocalBackup_Normal");
            }
        }

        public static Image LaunchFormLocalRecoverActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.LocalRecover_Active");
            }
        }

        public static Image LaunchFormLocalRecoverNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.LocalRecover_Normal");
            }
        }

        public static Image LaunchFormLogo
        {
            get
            {
                return GetImageFromSettings("LaunchForm.Logo");
            }
        }

        public static Image LaunchFormMessageAreaActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.MessageArea_Active");
            }
        }

        public static Image LaunchFormMessageAreaNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.MessageArea_Normal");
            }
        }

        public static Image LaunchFormOnlineBackupActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.OnlineBackup_Active");
            }
        }

        public static Image LaunchFormOnlineBackupNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.OnlineBackup_Normal");
            }
        }

        public static Image LaunchFormOnlineRecoverActive
        {
            get
            {
                return GetImageFromSettings("LaunchForm.OnlineRecover_Active");
            }
        }

        public static Image LaunchFormOnlineRecoverNormal
        {
            get
            {
                return GetImageFromSettings("LaunchForm.OnlineRecover_Normal");
            }
        }

        public static Icon LiveProtectIcon
        {
            get
            {
                return GetIconFromSettings("LiveProtectIcon");
            }
        }

        public static Icon LocalBackupIcon
        {
            get
            {
                return GetIconFromSettings("LocalBackupIcon");
            }
        }

        public static Image LocalBackupBackground
        {
            get
            {
                // The setting key is "LB.FinishScreen", which does not follow the property name.
                // That key is the one that must exist in the settings.
                return GetImageFromSettings("LB.FinishScreen");
            }
        }

        /// <summary>
        /// Returns null both when the file is missing and when it cannot be decoded. Only a decode
        /// failure is logged.
        /// </summary>
        private static Image LoadImageFile(string fileName)
        {
            // fileName is relative to ImagesPath, with no leading separator.
            FileInfo info = new FileInfo(Path.Combine(ImagesPath, fileName));
            Image image;
            // FileInfo.Exists is also false when the path names a directory or cannot be checked,
            // and those cases take the silent null branch below.
            if (info.Exists)
            {
                try
                {
                    // Image.FromFile keeps the file locked for as long as the returned Image
                    // lives, and cached images live for the whole process.
                    image = Image.FromFile(info.FullName);
                }
                catch (Exception exception)
                {
                    SysLog.Error(exception, string.Format("Cannot load image from file [{0}]", fileName), new object[0]);
                    image = null;
                }
            }
            else
            {
                // A missing file returns null without a log entry. In the log only an undecodable
                // file shows up, and a missing one is visible only as a null image.
                return null;
            }
            return image;
        }

        private static Bitmap LoadBitmapFile(string fileName)
        {
            // Path.Combine returns fileName unchanged when it is rooted. A setting that holds an
            // absolute path, or one starting with a backslash, is loaded from there rather than
            // from under ImagesPath.
            FileInfo info = new FileInfo(Path.Combine(ImagesPath, fileName));
            Bitmap image;
            if (info.Exists)
            {
                try
                {
                    // The Bitmap(string) constructor also holds a lock on the source file until
                    // the bitmap is disposed.
                    image = new Bitmap(info.FullName);
                }
                catch (Exception exception)
                {
                    SysLog.Error(exception, string.Format("Cannot load image from file [{0}]", fileName), new object[0]);
                    image = null;
                }
            }
            else
            {
                return null;
            }
            return image;
        }

        private static Icon LoadIconFile(string fileName)
        {
            FileInfo info = new FileInfo(Path.Combine(ImagesPath, fileName));
            Icon image;
            if (info.Exists)
            {
                try
                {
                    image = new Icon(info.FullName);
                }
                catch (Exception exception)
                {
                    SysLog.Error(exception, string.Format("Cannot load icon from file [{0}]", fileName), new object[0]);
                    image = null;
                }
            }
            else
            {
                return null;
            }
            return image;
        }

        /// <summary>
        /// Each menu icon reads its own settings key. If two keys name the same file, both
        /// properties return the same Icon object.
        /// </summary>
        public static Icon MenuAbout
        {
            get
            {
                return GetIconFromSettings("MenuAbout");
            }
        }

        public static Icon MenuBackupNow
        {
            get
            {
                return GetIconFromSettings("MenuBackupNow");
            }
        }

        public static Icon MenuDelete
        {
            get
            {
                return GetIconFromSettings("MenuDelete");
            }
        }

        public static Icon MenuRecover
        {
            get
            {
                return GetIconFromSettings("MenuRecover");
            }
        }

        public static Icon MenuRefresh
        {
            get
            {
                return GetIconFromSettings("MenuRefresh");
            }
        }

        public static Icon MenuReserve
        {
            get
            {
                return GetIconFromSettings("MenuReserve");
            }
        }

        public static Icon MenuUpgrade
        {
            get
            {
                return GetIconFromSettings("MenuUpgrade");
            }
        }

        public static Icon MenuWizard
        {
            get
            {
                return GetIconFromSettings("MenuWizard");
            }
        }

        public static Image MessageImage
        {
            get
            {
                return GetImageFromSettings("MessageScreen");
            }
        }

        public static Image NetworkSettingsFormBackgroundImage
        {
            get
            {
                return GetImageFromSettings("NetworkSettingsForm.Background");
            }
        }

        public static Image OptionsFormBackground
        {
            get
            {
                return GetImageFromSettings("OptionsForm.Background");
            }
        }

        /// <summary>
        /// Public, and used as the base folder by all three private loaders.
        /// </summary>
        public static string ImagesPath
        {
            get
            {
                // Resolved lazily on first use and never refreshed. A later change to the default
                // image folder is not seen.
                if (_ImagesPath == null)
                {
                    // If this throws, the FromFile method that triggered the load has already set
                    // the Called flag for that name. It logs the exception and stores no image, so
                    // that file name keeps returning null even after the path resolves.
                    _ImagesPath = Settings.Folders.DefaultImagePath;
                }
                return _ImagesPath;
            }
        }

        public static Image QuestionMark
        {
            get
            {
                return GetImageFromSettings("QuestionMark");
            }
        }

        public static Image SmartScannerBackground
        {
            get
            {
                return GetImageFromSettings("SmartScanner.Background");
            }
        }

        public static Image SmartScannerColorBar
        {
            get
            {
                return GetImageFromSettings("SmartScanner.ColorBar");
            }
        }

        public static Image SmartScannerColorBarTotal
        {
            get
            {
                return GetImageFromSettings("SmartScanner.ColorBarTotal");
            }
        }

        public static Image SmartScannerDocumentsIcon
        {
            get
            {
                return GetImageFromSettings("SmartScanner.IconDocuments");
            }
        }

        public static Image SmartScannerHeader
        {
            get
            {
                return GetImageFromSettings("SmartScanner.Header");
            }
        }

        public static Image SmartScannerImagesIcon
        {
            get
            {
                return GetImageFromSettings("SmartScanner.IconImages");
            }
        }

        public static Image SmartScannerMusicIcon
        {
            get
            {
                return GetImageFromSettings("SmartScanner.IconMusic");
            }
        }

        public static Image SmartScannerPicBtnCloseActive
        {
            get
            {
                return GetImageFromSettings("SmartScanner.PicBtnCloseActive");
            }
        }

        public static Image SmartScannerPicBtnCloseNormal
        {
            get
            {
                return GetImageFromSettings("SmartScanner.PicBtnCloseNormal");
            }
        }

        public static Image SmartScannerResultsBackground
        {
            get
            {
                return GetImageFromSettings("SmartScanner.Results.Background");
            }
        }

        public static Image SmartScannerVideoIcon
        {
            get
            {
                return GetImageFromSettings("SmartScanner.IconVideo");
            }
        }

        public static Image SOSControlsTrack
        {
            get
            {
                return GetImageFromSettings("SOSControlsTrackIcon");
            }
        }

        public static Image SplashImage
        {
            get
            {
                return GetImageFromSettings("SplashScreen");
            }
        }

        /// <summary>
        /// The only property that asks for a Bitmap rather than an Image or an Icon.
        /// </summary>
        public static Bitmap WaitAjaxSmall
        {
            get
            {
                return GetBitmapFromSettings("WaitAjaxSmall");
            }
        }

        /// <summary>
        /// Unlike WaitAjaxSmall, this one is loaded through the Image path.
        /// </summary>
        public static Image WaitAjaxBig
        {
            get
            {
                return GetImageFromSettings("WaitAjaxBig");
            }
        }

        public static Image WaitBoxBackground
        {
            get
            {
                return GetImageFromSettings("WaitBox.Background");
            }
        }

        /// <summary>
        /// The wizard images follow the same pattern: one settings key per image, and one cache
        /// entry per resolved file name.
        /// </summary>
        public static Image WizardBackground
        {
            get
            {
                return GetImageFromSettings("Wizards.Background");
            }
        }

        public static Image WizardClassicViewButtonActive
        {
            get
            {
                return GetImageFromSettings("Wizards.ClassicViewButton_Active");
            }
        }

        public static Image WizardClassicViewButtonNormal
        {
            get
            {
                return GetImageFromSettings("Wizards.ClassicViewButton_Normal");
            }
        }

        public static Image WizardCancelButtonActive
        {
            get
            {
                return GetImageFromSettings("Wizards.CancelButton_Active");
            }
        }

        public static Image WizardCancelButtonNormal
        {
            get
            {
                return GetImageFromSettings("Wizards.CancelButton_Normal");
            }
        }

        public static Image WizardFinishButtonActive
        {
            get
            {
                return GetImageFromSettings("Wizards.FinishButton_Active");
            }
        }

        public static Image WizardFinishButtonNormal
        {
            get
            {
                return GetImageFromSettings("Wizards.FinishButton_Normal");
            }
        }

        public static Image WizardLogo
        {
            get
            {
                return GetImageFromSettings("Wizards.Logo");
            }
        }

        public static Image WizardNextButtonActive
        {
            get
            {
                return GetImageFromSettings("Wizards.NextButton_Active");
            }
        }

        public static Image WizardNextButtonNormal
        {
            get
            {
                return GetImageFromSettings("Wizards.NextButton_Normal");
            }
        }

        public static Image WizardPrevButtonActive
        {
            get
            {
                return GetImageFromSettings("Wizards.PrevButton_Active");
            }
        }

        /// <summary>
        /// Only the Prev button has a Disabled key in addition to Active and Normal. The other
        /// wizard buttons have just those two states.
        /// </summary>
        public static Image WizardPrevButtonDisabled
        {
            get
            {
                return GetImageFromSettings("Wizards.PrevButton_Disabled");
            }
        }

        public static Image WizardPrevButtonNormal
        {
            get
            {
                return GetImageFromSettings("Wizards.PrevButton_Normal");
            }
        }
    }
}
