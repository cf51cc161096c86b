/*
 * Recovery stage reported by RecoveryProgress; its byte counts refer to this stage.
 */
namespace DorbeVex.Api.Online
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum RecoveryProgressStep
    {
        WorkWS,
        DownloadItem,
        DecryptItem,
        UncompressItem,
        MergingBaseIncrementItem,
        ReplaceItem
    }
}
