using TaskScheduler;

namespace DorbeVex.Integration.Scheduler
{
    /// <summary>
    /// Saves, lists and deletes the tasks of the Windows Task Scheduler.
    /// </summary>
    public class Scheduler
    {
        /// <summary>Creator of the local backup tasks.</summary>
        public const string LocalTasksCreator = "SOS Local Backup";

        /// <summary>Saves a task that starts program with parameters, replacing one of the same name.</summary>
        public Task SaveTask(string name, string creator, string program, string parameters, Trigger trigger)
        {
            Job job = new Job
            {
                Name = name,
                Creator = creator,
                Program = program,
                Parameters = parameters,
                TriggerType = (int)trigger.Frequency,
                TriggerStart = trigger.Time,
                TriggerValue = trigger.N
            };
            TaskFolder.Save(job);
            return new Task(job);
        }

        /// <summary>Returns null when there is no task of that name.</summary>
        public Task GetTask(string name)
        {
            Job job = TaskFolder.Load(name);
            return job == null ? null : new Task(job);
        }

        public TaskCollection GetTasks(string creator)
        {
            TaskCollection tasks = new TaskCollection();
            foreach (Job job in TaskFolder.List())
                if (job.Creator == creator)
                    tasks.Add(new Task(job));
            return tasks;
        }

        public void DeleteTask(string name)
        {
            TaskFolder.Delete(name);
        }

        /// <summary>Deletes every task of the creator.</summary>
        public void DeleteAll(string creator)
        {
            foreach (Task task in GetTasks(creator))
                DeleteTask(task.Name);
        }
    }
}
