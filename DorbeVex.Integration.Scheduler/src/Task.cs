using TaskScheduler;

namespace DorbeVex.Integration.Scheduler
{
    /// <summary>
    /// A task saved in the Task Scheduler.
    /// </summary>
    public class Task
    {
        internal Task(Job job)
        {
            Name = job.Name;
            Parameters = job.Parameters;
            Triggers = new Trigger[] { new Trigger((Frequency)job.TriggerType, job.TriggerStart, (byte)job.TriggerValue) };
        }

        public string Name { get; private set; }

        /// <summary>Command line the task's program gets.</summary>
        public string Parameters { get; private set; }

        public Trigger[] Triggers { get; private set; }

        /// <summary>Starts the task now.</summary>
        public void Run()
        {
            TaskFolder.Run(Name);
        }
    }
}
