// Stand-in for sosuploadagent.exe, the upload agent: a program outside this repository that the
// client starts to upload the protected files. It loads DorbeVex.Integration.UploadAgent as the
// real agent does and uploads through its ProtectApi to the server stand-in (stubs/Server).
using DorbeVex.Common;

namespace SOSUploadAgent
{
    public static class Program
    {
        /// <summary>
        /// sosuploadagent backupnow "login" [liveprotect]: 0 when every upload succeeded.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2 || args[0] != "backupnow")
            {
                SysLog.Error("Usage: sosuploadagent backupnow \"login\" [liveprotect]");
                return 2;
            }
            // liveprotect: EvriTro's mode, the files it exported to the agent.
            return new BackupNow(args[1], args.Length > 2 && args[2] == "liveprotect").Run() ? 0 : 1;
        }
    }
}
