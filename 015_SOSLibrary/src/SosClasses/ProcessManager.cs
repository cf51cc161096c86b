using System.Diagnostics;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// Whether the client's background programs are running on this computer, by process name.
    /// </summary>
    public static class ProcessManager
    {
        /// <summary>
        /// The upload agent, sosuploadagent.exe.
        /// </summary>
        public static bool IsSOSUARunning()
        {
            return IsRunning("sosuploadagent");
        }

        /// <summary>
        /// The local backup runner, soslocalbackup.exe.
        /// </summary>
        public static bool IsSosLocalBackupRunning()
        {
            return IsRunning("soslocalbackup");
        }

        private static bool IsRunning(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }
    }
}
