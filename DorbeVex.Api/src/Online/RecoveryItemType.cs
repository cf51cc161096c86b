/*
 * Kind of item reported by the RecoveryProgress event during recovery.
 */
namespace DorbeVex.Api.Online
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum RecoveryItemType
    {
        Unknown,
        BaseLine,
        Increment,
        OneFile
    }
}
