using System.Data;
using System.IO;
using DorbeVex.Common;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The changed files that live protect hands to the upload agent. A file waits in
    /// tbl_liveBackupFilesToBeProcessed until it is exported to the agent's list, liveprotect.txt
    /// in the login's packages folder, which "sosuploadagent backupnow login liveprotect" uploads.
    /// </summary>
    public static class LiveProtect
    {
        public static void WriteFileIntoLiveBackup(string file, string login)
        {
            DBManager.ExecuteNonQuery("insert into tbl_liveBackupFilesToBeProcessed (tUsername, tFname) values (?, ?)", login, file);
        }

        public static void WriteFileIntoLiveBackup(string file, Account account)
        {
            WriteFileIntoLiveBackup(file, account.Login);
        }

        /// <summary>
        /// Moves the login's waiting files to the end of the agent's list, each once.
        /// </summary>
        public static void ExportDataFromtbl_liveBackupFilesToBeProcessed(string login)
        {
            string list = Path.Combine(UserSettings.Load(login).FolderPackages, "liveprotect.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(list));
            foreach (DataRow row in DBManager.GetDataTable("select distinct tFname from tbl_liveBackupFilesToBeProcessed where tUsername = ?", login).Rows)
            {
                File.AppendAllText(list, row[0] + "\n");
                DBManager.ExecuteNonQuery("delete from tbl_liveBackupFilesToBeProcessed where tUsername = ? and tFname = ?", login, row[0]);
            }
        }
    }
}
