/*
 * Backup state reported by GetOnlineBackupStatus; values number from zero in declared order.
 */
namespace DorbeVex.Api.Online
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum OnlineBackupStatus
    {
        PreparingBackup,
        RunningBackup,
        BackupFinished,
        BackupIsNotRunning
    }
}
