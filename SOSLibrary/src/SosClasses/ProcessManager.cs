using System.Diagnostics;
using System.IO;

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
        /// The local backup runner that the LocalBackup control names as its BackupRunner,
        /// AxLocalBackup.exe.
        /// </summary>
        public static bool IsSosLocalBackupRunning()
        {
            return IsRunning("AxLocalBackup");
        }

        /// <summary>
        /// Mono names the processes of managed programs after itself, so those are also looked for
        /// by the program in their command line.
        /// </summary>
        internal static bool IsRunning(string processName)
        {
            if (Process.GetProcessesByName(processName).Length > 0)
                return true;
            foreach (Process process in Process.GetProcessesByName("mono-sgen"))
            {
                string commandLine = Path.Combine("/proc", process.Id.ToString(), "cmdline");
                try
                {
                    if (File.ReadAllText(commandLine).Contains(processName + ".exe"))
                        return true;
                }
                catch (IOException)
                {
                }
            }
            return false;
        }
    }
}
