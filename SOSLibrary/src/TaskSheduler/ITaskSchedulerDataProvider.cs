using SOSLibrary.TaskSheduler;

namespace DorbeVex.Library.TaskSheduler
{
    /// <summary>
    /// Reads an account's backup schedule.
    /// </summary>
    public interface ITaskSchedulerDataProvider
    {
        /// <summary>Returns null when the account has no schedule.</summary>
        TaskTimeBase GetTask(long accountId);
    }
}
