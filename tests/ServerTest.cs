namespace Tests {
    using System;
    using System.IO;
    using DorbeVex.Common;
    using DorbeVex.Data.Repositories;

    /// <summary>
    /// A test on a copy of dbConfig.mdb and on the server stand-in holding the given accounts
    /// ("id login password status quotaKb", with no stored files yet), with a temporary folder of files
    /// and the user's smart scanner settings saved (without them the online backup wizard first asks
    /// whether to scan), put back as they were afterwards.
    /// </summary>
    public abstract class ServerTest : IDisposable {
        protected readonly string files = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string db = Path.GetTempFileName();
        private readonly IDisposable switched;
        private readonly KeptFile scanSettings = new KeptFile(KeptFile.ScanSettings);

        protected ServerTest(params string[] accounts) {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DBManager.dbConfigFileName), db, true);
            switched = DBManager.SwitchTo(db);
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppSettings.GetSettings("ServerFolder"));
            Directory.CreateDirectory(server);
            File.WriteAllLines(Path.Combine(server, "accounts.txt"), accounts);
            foreach (string account in accounts) {
                string stored = Path.Combine(server, account.Split(' ')[0]);
                if (Directory.Exists(stored))
                    Directory.Delete(stored, true);
            }
            Directory.CreateDirectory(files);
            var repository = new ScanSettingsRepository();
            repository.Save(repository.New());
        }

        public void Dispose() {
            switched.Dispose();
            File.Delete(db);
            Directory.Delete(files, true);
            scanSettings.Dispose();
        }
    }

    /// <summary>A file of the user's folders that a test changes, put back as it was (or deleted) when disposed.</summary>
    public sealed class KeptFile : IDisposable {
        public static string ScanSettings { get { return Path.Combine(Services.GetLocalPath(string.Empty), "ScanSettings.xml"); } }

        private readonly string path;
        private readonly byte[] content;

        public KeptFile(string path) {
            this.path = path;
            content = File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public void Dispose() {
            if (content == null)
                File.Delete(path);
            else
                File.WriteAllBytes(path, content);
        }
    }
}
