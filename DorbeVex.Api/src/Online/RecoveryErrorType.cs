/*
 * Failure category passed to the RecoveryError event, with a separate message string.
 */
namespace DorbeVex.Api.Online
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum RecoveryErrorType
    {
        General,
        Unknown,
        WS,
        Download,
        Decrypt,
        Uncompress,
        Merging,
        ClearFolder,
        ReplaceFile
    }
}
