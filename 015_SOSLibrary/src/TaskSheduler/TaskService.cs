using System;
using DorbeVex.Common;
using DorbeVex.Integration.Scheduler;

namespace SOSLibrary.TaskSheduler
{
    /// <summary>
    /// The local backup tasks in the Task Scheduler.
    /// </summary>
    public static class TaskService
    {
        /// <summary>
        /// Saves the task that starts runnerPath on fileName at time, replacing one of the same name;
        /// returns null when it can't be saved.
        /// </summary>
        public static Task SaveTaskLocalBackup(TaskTimeBase time, string taskName, string runnerPath, string mode, string fileName)
        {
            try
            {
                return new Scheduler().SaveTask(taskName, Scheduler.LocalTasksCreator, runnerPath,
                    GetParametersForLocalBackup(taskName, mode, fileName), time.Trigger);
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "SaveTaskLocalBackup({0})", taskName);
                return null;
            }
        }

        /// <summary>
        /// The runner's command line "task" "mode" "file", as LocalBackupContainer.ParseSchedulerArguments reads it.
        /// </summary>
        public static string GetParametersForLocalBackup(string taskName, string mode, string fileName)
        {
            return string.Format("\"{0}\" \"{1}\" \"{2}\"", taskName, mode, fileName);
        }

        public static TaskCollection GetTasksLocalBackup()
        {
            return new Scheduler().GetTasks(Scheduler.LocalTasksCreator);
        }

        public static bool ExistLocalBackupTasksName(string name)
        {
            foreach (Task task in GetTasksLocalBackup())
                if (task.Name == name)
                    return true;
            return false;
        }
    }
}
