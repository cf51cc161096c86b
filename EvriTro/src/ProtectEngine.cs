/*
 * Sends single files or whole folder trees into LiveBackup for the current login and renames
 * protected entries in the database table. Each file goes through one filter: temporary and tilde
 * names are dropped. A file that passes is queued in a shared collection if the upload agent is
 * already running, or written straight into LiveBackup if not. The public write methods then start
 * an agent, handing it that same collection, when none is running.
 */
using System.Collections.Specialized;
using Stubs.OleDb;
using System.IO;
using DorbeVex.Common;
using SOSLibrary.SosClasses;

namespace EvriTro
{
    public class ProtectEngine
    {
        /// <summary>
        /// Shared with the agent started below, which is given this instance; adds are locked on
        /// its SyncRoot.
        /// </summary>
        private StringCollection _filesToProtect = new StringCollection();

        private void AddFileToProtect(string fileName)
        {
            Program.Log.Info("Trying to add file [{0}] to protect", fileName);
            var fi = new FileInfo(fileName);

            // The extension test is case-sensitive, so only lower-case .tmp is skipped; any name
            // containing ~ is skipped too. Example: in a folder with a.doc, ~$a.doc and b.tmp,
            // only a.doc goes on.
            if (fi.Extension == ".tmp" || fi.Name.IndexOf('~') >= 0)
            {
                return;
            }

            if (ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning)
            {
                lock (_filesToProtect.SyncRoot)
                    _filesToProtect.Add(fileName);
                Program.Log.Info("File [{0}] was added to strings collection", fileName);
            }
            else
            {
                Program.Log.Info("Write file [{0}] into LiveBackup", fileName);
                LiveProtect.WriteFileIntoLiveBackup(fileName, Program.Login);
            }
        }

        /// <summary>
        /// Walks depth-first: the files of this folder first, then each subfolder by recursion.
        /// </summary>
        private void FolderLiveBackup(DirectoryInfo di)
        {
            Program.Log.Info("Trying to add folder [{0}] to protect", di.FullName);
            var fils = di.GetFiles();
            Program.Log.Info("There are [{0}] files in folder [{1}]", fils.Length, di.FullName);
            foreach (var d in fils)
            {
                AddFileToProtect(d.FullName);
            }

            var subDirectceries = di.GetDirectories();
            Program.Log.Info("There are [{0}] folders in folder [{1}]", subDirectceries.Length, di.FullName);
            foreach (var subDirectory in subDirectceries)
            {
                FolderLiveBackup(subDirectory);
            }
        }

        public void WriteFileAndStartLiveProtect(string fileName)
        {
            AddFileToProtect(fileName);
            if (!ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning)
            {
                var agent = new ValsafenUploadAgentProcess(_filesToProtect);
                agent.Start();
            }
        }

        public void WriteFolderAndStartLiveProtect(string folderName)
        {
            var di = new DirectoryInfo(folderName);
            FolderLiveBackup(di);
            if (!ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning)
            {
                var agent = new ValsafenUploadAgentProcess(_filesToProtect);
                agent.Start();
            }
        }

        public void RenameProtectedFileInDatabase(string oldName, string newName)
        {
            using (var con = DBManager.GetNewConnection())
            using (var cmd = new OleDbCommand())
            {
                // Opened only when closed, since the connection from DBManager may already be
                // open.
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                cmd.Connection = con;
                // The ? placeholders are bound by position, so the new name must be added before
                // the old one; the parameter names do not set the order.
                cmd.CommandText = "update tbl_protect set tFname = ? where tFname = ?";
                cmd.Parameters.Add(new OleDbParameter("@newFileName", newName));
                cmd.Parameters.Add(new OleDbParameter("@oldFileName", oldName));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
