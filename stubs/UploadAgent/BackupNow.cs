// Stand-in for the upload agent (see Program.cs): its "back up now" job.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DorbeVex.Common;
using DorbeVex.Integration.UploadAgent;
using DorbeVex.Integration.UploadAgent.Protect;
using DorbeVex.Library.WSClientService;
using SOSLibrary;
using SOSLibrary.SosClasses;

namespace SOSUploadAgent
{
    /// <summary>
    /// Uploads the login's protected files (those in the protected folders too) that the server
    /// has no version of, or that changed since their last version, as a new version each; in
    /// live protect, every file of the list that live protect exported; either way only the files
    /// that the account's file type filter lets through.
    /// </summary>
    public class BackupNow
    {
        private readonly string login;
        private readonly bool liveProtect;

        public BackupNow(string login, bool liveProtect = false)
        {
            this.login = login;
            this.liveProtect = liveProtect;
        }

        /// <summary>
        /// Records the backup in tbl_historymaster: Complete when every upload succeeded (then it
        /// returns true), Failed otherwise.
        /// </summary>
        public bool Run()
        {
            var settings = new UploadAgentSettingsFactory().GetSettings(login);
            new UploadAgentIntegration().ReConnectNetworkDrives();
            var account = new Account(login);
            string password = DBManager.ExecuteScalar<string>("select tPassword from tbl_account where id_account = ?", account.id);
            Dictionary<string, DateTime> lastUploads = new ClientService().GetVersions(account.id).Where(v => v.SysName == Environment.MachineName)
                .GroupBy(v => v.ClientFname).ToDictionary(g => g.Key, g => g.Max(v => v.DateClient));

            var files = new List<FileInfo>();
            if (liveProtect)
                files.AddRange(TakeLiveProtectList(settings.PackagePath));
            else
            {
                foreach (string file in ProtectListsService.GetProtectFiles(login))
                    files.Add(new FileInfo(file));
                foreach (string folder in ProtectListsService.GetProtectFolders(login))
                    if (Directory.Exists(folder))
                        files.AddRange(new DirectoryInfo(folder).GetFiles("*", SearchOption.AllDirectories));
            }
            // The server keeps the upload time to the second.
            files = files.Where(f => f.Exists).GroupBy(f => f.FullName).Select(g => g.First())
                .Where(f => liveProtect || !lastUploads.TryGetValue(f.FullName, out DateTime at) || f.LastWriteTime.AddTicks(-(f.LastWriteTime.Ticks % TimeSpan.TicksPerSecond)) > at).ToList();
            // The account's file type filter: only the files whose name fits one of its masks
            // ("*.doc; *.xls"), or only those that fit none; no masks filter nothing.
            Regex[] masks = account.CustomMask.Split(';').Select(m => m.Trim()).Where(m => m.Length > 0)
                .Select(m => new Regex("^" + Regex.Escape(m).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)).ToArray();
            if (account.FileTypeFilter != FilterType.Off && masks.Length > 0)
                files = files.Where(f => masks.Any(m => m.IsMatch(f.Name)) == (account.FileTypeFilter == FilterType.Include)).ToList();

            int uploaded = 0;
            var protect = new ProtectApi();
            protect.OnProtectSuccess += (fileId, baseLinePk, result, errorMsg) => uploaded++;
            protect.OnProtectError += (fileId, result, errorMsg) => SysLog.Error("{0} not uploaded: {1}", files[fileId].FullName, errorMsg);
            for (int i = 0; i < files.Count; i++)
            {
                double kb = Math.Ceiling(files[i].Length / 1024.0);
                // The stand-in sends the file as it is, whole: not encrypted, no delta.
                protect.Protect(i, login, password, files[i].Name, files[i].DirectoryName, kb, files[i].Name, kb, files[i].DirectoryName,
                    false, 0, string.Empty, files[i].Length, 0);
            }
            SysLog.Info("{0}: {1} of {2} changed files of {3} uploaded", settings.ApplicationName, uploaded, files.Count, login);
            DBManager.ExecuteNonQuery("insert into tbl_historymaster (tUsername, tStatus, dCompleted) values (?, ?, ?)",
                account.Login, uploaded == files.Count ? "Complete" : "Failed", DateTime.Now);
            return uploaded == files.Count;
        }

        /// <summary>
        /// The files of liveprotect.txt in the package folder (SOSLibrary's LiveProtect writes it).
        /// The list is taken away first, so that files exported meanwhile wait for the next run.
        /// </summary>
        private static IEnumerable<FileInfo> TakeLiveProtectList(string packagePath)
        {
            string list = Path.Combine(packagePath, "liveprotect.txt"), taken = Path.Combine(packagePath, Path.GetRandomFileName());
            if (!File.Exists(list))
                return new FileInfo[0];
            File.Move(list, taken);
            FileInfo[] files = File.ReadAllLines(taken).Select(f => new FileInfo(f)).ToArray();
            File.Delete(taken);
            return files;
        }
    }
}
