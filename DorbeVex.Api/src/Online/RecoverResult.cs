/*
 * Outcome passed to the recovery Finish event once recovery ends.
 */
namespace DorbeVex.Api.Online
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum RecoverResult
    {
        Successfully,
        Aborted,
        FatalError
    }
}
