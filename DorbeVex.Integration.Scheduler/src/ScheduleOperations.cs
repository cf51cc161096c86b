namespace DorbeVex.Integration.Scheduler
{
    /// <summary>
    /// Looks tasks up by name.
    /// </summary>
    public static class ScheduleOperations
    {
        /// <summary>Returns null when there is no task of that name.</summary>
        public static Task GetScheduledTaskByName(string name)
        {
            return new Scheduler().GetTask(name);
        }

        public static bool ScheduledTaskExist(string name)
        {
            return GetScheduledTaskByName(name) != null;
        }
    }
}
