using System.Diagnostics;
using System.IO;
using System.Linq;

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

        /// <summary>
        /// Under Mono a program started from its .exe is named mono-sgen: it counts when its
        /// command line runs processName.exe.
        /// </summary>
        private static bool IsRunning(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0 || Process.GetProcessesByName("mono-sgen")
                .Any(p => CommandLine(p.Id).Split('\0').Any(arg => Path.GetFileName(arg) == processName + ".exe"));
        }

        private static string CommandLine(int processId)
        {
            try
            {
                return File.ReadAllText("/proc/" + processId + "/cmdline");
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }
    }
}
