/*
 * Session states numbered 0 to 6; unlike sibling enums, not marked ComVisible.
 */
namespace DorbeVex.Api.Online
{
    public enum SessionStatus
    {
        PAUSED,
        RUNNING,
        CANCELLING,
        CANCELLED,
        ERROR,
        FINISHED,
        EXIT
    }
}
