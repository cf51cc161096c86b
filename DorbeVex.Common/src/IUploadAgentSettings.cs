/*
 * Read-only settings grouped under the upload agent. They cover tether mode and VendorIDProductID,
 * the free-cap and SOAP/xfile switches, and progress and message pictures. There are also tray and
 * dialogue icon strings plus application name, caption and images path. Many SOSUA-prefixed
 * transfer, localisation and debugging options follow. Sizes and thresholds are doubles, and two
 * service addresses are given: UrlWSProtect and UrlWsUserService.
 */
namespace DorbeVex.Common
{
    public interface IUploadAgentSettings {
        bool TetherMode { get; }
        string VendorIDProductID { get; }
        bool UseFreeCap { get; }
        bool UseSoapAndXfileSettings { get; }
        string SchedProgressPicture { get; }
        string MessageScreenPicture { get; }
        bool SOSUAUseDotNetCopySystem { get; }
        string ReportsEmailDomain { get; }
        bool LocalisationDebuggingOn { get; }
        bool SOSUALocalizedMode { get; }
        double SOSUAPmuSizeOfFileToIgnoreInKB { get; }
        double SOSUATransferPortionSize { get; }
        bool SOSUAGUIDisablePauseButton { get; }
        string SOSUAEmailAddressForVerboseLogs { get; }
        bool SOSUADebug2On { get; }
        double SOSUATransferMaxPortionSize { get; }
        string UrlWSProtect { get; }
        bool SOSUAUseConfigUrl { get; }
        double SOSUALargeFileThresholdInKB { get; }
        string ApplicationName { get; }
        string ApplicationCaption { get; }
        string ImagesPath { get; }
        string StandardIcon { get; }
        double IntelliCacheThresholdInKB { get; }
        string TrayIconBlue { get; }
        string TrayIconGrey { get; }
        string TrayIconNoBold { get; }
        string PMUDialogueIcon { get; }
        string UrlWsUserService { get; }
    }
}
