using System.Collections.ObjectModel;

namespace DorbeVex.Integration.Scheduler
{
    /// <summary>
    /// A list of tasks.
    /// </summary>
    public class TaskCollection : Collection<Task>
    {
    }
}
