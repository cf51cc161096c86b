/*
 * Read-only string settings naming four icons, the splash screen and the WaitAjaxSmall image.
 */
namespace DorbeVex.Common
{
    public interface IImageSettings
    { 
        string StandardIcon { get; }
        string LiveProtectIcon { get; }
        string LocalBackupIcon { get; }
        string AutoUpdaterIcon { get; }
        string SplashScreen { get; }
        string WaitAjaxSmall { get; }
    }
}
