// Stand-in for the LocalBackup ActiveX control's backup runner: the program a scheduled local backup
// starts (AxAxLocalBackup.BackupRunner) with its parameters "task" "mode" "file".
namespace Stubs.LocalBackup
{
    using System;

    static class Runner
    {
        /// <summary>Backs up the set saved in the backup file (args[2]); the task name and mode don't change it.</summary>
        static int Main(string[] args)
        {
            try
            {
                BackupSet.Load(args[2]).Backup(args[2]);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
