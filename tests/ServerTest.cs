namespace Tests {
    using System;
    using System.IO;
    using DorbeVex.Common;

    /// <summary>
    /// A test on a copy of dbConfig.mdb and on the server stand-in holding the given accounts
    /// ("id login password status quotaKb", with no stored files yet), with a temporary folder of files.
    /// </summary>
    public abstract class ServerTest : IDisposable {
        protected readonly string files = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string db = Path.GetTempFileName();
        private readonly IDisposable switched;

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
        }

        public void Dispose() {
            switched.Dispose();
            File.Delete(db);
            Directory.Delete(files, true);
        }
    }
}
