using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.Integration.Scheduler;
using SOSLibrary.SosClasses;

namespace SOSLibrary.TaskSheduler
{
    /// <summary>
    /// The local backup tasks in the Task Scheduler, and the starts of the upload agent and of
    /// live protect.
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

        public enum SOSUARunMode
        {
            /// <summary>A backup of the protected files, asked for by the user.</summary>
            OnDemand
        }

        public enum SOSUARunResult
        {
            Success,
            SOSUploagentNotFound,
            BackupAlreadyRunning,
            /// <summary>The agent's temporary files could not be deleted (the stand-in agent keeps none).</summary>
            TempDirDelitionFailed
        }

        /// <summary>
        /// Starts the upload agent of the application folder on the login's protected files
        /// ("sosuploadagent.exe backupnow "login""), unless it is missing or already running.
        /// </summary>
        public static SOSUARunResult StartSOSUA(string login, SOSUARunMode mode)
        {
            string agent = Path.Combine(Services.SOSApplicationPath, "sosuploadagent.exe");
            if (!File.Exists(agent))
                return SOSUARunResult.SOSUploagentNotFound;
            if (ProcessManager.IsSOSUARunning())
                return SOSUARunResult.BackupAlreadyRunning;
            Process.Start(new ProcessStartInfo(agent, string.Format("backupnow \"{0}\"", login)) { UseShellExecute = false }).Dispose();
            return SOSUARunResult.Success;
        }

        /// <summary>
        /// Starts the upload agent on the login's protected files; tells the user over owner why it
        /// could not start.
        /// </summary>
        public static void StartFullBackup(Form owner, string login)
        {
            SOSUARunResult result = StartSOSUA(login, SOSUARunMode.OnDemand);
            if (result != SOSUARunResult.Success)
                MessageBox.Show(owner, result == SOSUARunResult.SOSUploagentNotFound ? Resources.SOSUploadagentNotFound : Resources.BackupAlreadyRunning,
                    Settings.Application.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Starts live protect (EvriTro.exe with the login and the application name) for the
        /// account unless it runs already: a running one reads the changed list itself. EvriTro
        /// shows nothing but its tray icon, so there is no window for owner and hideTask.
        /// </summary>
        public static void RunLiveProtect(Control owner, Account account, bool hideTask)
        {
            if (!ProcessManager.IsRunning("EvriTro"))
                Process.Start(new ProcessStartInfo(Path.Combine(Services.SOSApplicationPath, "EvriTro.exe"),
                    string.Format("{0} \"{1}\"", account.Login, Settings.Application.ApplicationName)) { UseShellExecute = false }).Dispose();
        }
    }
}
