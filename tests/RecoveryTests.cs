/*
 * Tests online recovery over the copied database and the account folder that ServerTest sets up
 * for one account with id 201. BackUpTwice makes two versions of a.txt and one of b.txt through
 * two BackupNow runs. GrdService then writes the server's versions into tbl_Recover, and the
 * RecoverDB queries and the version keys used by RecoveryProcessor read those rows. The search
 * theory inserts its own tbl_Recover rows instead and needs no backup.
 */
namespace Tests {
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.IO;
    using System.Linq;
    using DorbeVex.Api.Online;
    using DorbeVex.Common;
    using SOSLibrary;
    using SOSLibrary.Recovery;
    using SOSLibrary.RecoveryInfo;
    using SOSLibrary.SosClasses;
    using SOSUploadAgent;
    using Xunit;

    /// <summary>Online recovery over a copy of dbConfig.mdb and the server stand-in: the search SQL, the refresh of tbl_Recover, a version's restore.</summary>
    public class RecoveryTests : ServerTest {
        public RecoveryTests() : base("201 restorer pw Active 2048") {
            Directory.CreateDirectory(Path.Combine(files, "docs"));
        }

        /// <summary>Backs up docs/a.txt ("one") and docs/b.txt, then a.txt changed to "two".</summary>
        private Account BackUpTwice() {
            string a = Path.Combine(files, "docs", "a.txt");
            File.WriteAllText(a, "one");
            File.WriteAllText(Path.Combine(files, "docs", "b.txt"), "bee");
            var account = new Account("restorer", "pw");
            var folders = new StringCollection { Path.Combine(files, "docs") };
            // Protects the docs folder, with no single files, for the restorer login, so BackupNow
            // has something to upload.
            ProtectListsService.AddToProtectLists("restorer", new StringCollection(), folders);
            Assert.True(new BackupNow("restorer").Run());
            File.WriteAllText(a, "two");
            // The later time makes the second run take a.txt again, while b.txt keeps its time, so
            // a.txt gets versions 1 and 2 and b.txt only version 1.
            File.SetLastWriteTime(a, DateTime.Now.AddMinutes(1));
            Assert.True(new BackupNow("restorer").Run());
            return account;
        }

        [Fact]
        public void TheRefreshWritesTheServersVersionsToTheRecoveryData() {
            Account account = BackUpTwice();
            GrdService service = GrdService.Get(account);
            // The backups since the last refresh make RefreshRequired true; after the refresh it
            // stays false until the next BackupNow run.
            Assert.True(service.RefreshRequired);
            int progress = 0;
            service.Progress += n => progress = n;
            // WaitFinish blocks until the refresh ends; the last Progress value, 3, equals the
            // number of version rows written.
            service.Start();
            Assert.Equal(RefreshDataResult.Success, service.WaitFinish());
            Assert.Equal(3, progress);
            Assert.False(service.RefreshRequired);
            string a = Path.Combine(files, "docs", "a.txt");
            // Sorting the "version path" strings puts both version-1 rows before a.txt's version
            // 2.
            Assert.Equal(new[] { "1 " + a, "1 " + Path.Combine(files, "docs", "b.txt"), "2 " + a },
                DBManager.GetDataTable("select nVer, tClientFname from tbl_Recover where id_account = ? and tSysName = ?", 201L, Environment.MachineName)
                    .Rows.Cast<DataRow>().Select(r => r["nVer"] + " " + r["tClientFname"]).OrderBy(s => s));
            Assert.Equal(new[] { DateTime.Today }, RecoverDB.GetBackupDates(account));
            // Three versions of three-byte files are expected to count as 3 * 1024 bytes in all.
            Assert.Equal(3 * 1024L, RecoverDB.GetTotalOnlineStorageUsedInBytes(account));
            var max = new RecoveryMax();
            max.Load(account);
            Assert.True(max.GetLastRecoveryDate(out DateTime refreshed) && refreshed <= DateTime.Now);

            Assert.True(new BackupNow("restorer").Run());
            Assert.True(service.RefreshRequired);
        }

        /// <summary>
        /// The five positional ? parameters are bound in order by the call below: account id, last
        /// moment, LIKE pattern, minimum size, maximum size.
        /// </summary>
        private const string Step2Sql = @"SELECT tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk
				FROM tbl_Recover WHERE
					id_account = ? AND 
					tDateClient <= ?  AND
					tClientFname LIKE ? AND
					tSpace >= ? AND
					tSpace <= ?";

        /// <summary>
        /// The rows are report.doc of 10 bytes, the earliest upload, and report.txt of 200 and
        /// photo.jpg of 50, both three days later. A minimum of 100 leaves report.txt, a maximum of
        /// 49 leaves report.doc, report.doc's own day keeps only it, and the day before finds
        /// nothing. REP still finds report.txt.
        /// </summary>
        [Theory]
        [InlineData("rep", ".*", 0, long.MaxValue, "2024-01-31", "report.doc report.txt")]
        [InlineData("REP", ".txt", 0, long.MaxValue, "2024-01-31", "report.txt")]
        [InlineData("", ".jpg", 0, long.MaxValue, "2024-01-31", "photo.jpg")]
        [InlineData("", ".*", 100, long.MaxValue, "2024-01-31", "report.txt")]
        [InlineData("", ".*", 0, 49, "2024-01-31", "report.doc")]
        [InlineData("", ".*", 0, long.MaxValue, "2024-01-02", "report.doc")]
        [InlineData("", ".*", 0, long.MaxValue, "2024-01-01", "")]
        public void TheSearchFindsByNameTypeSizeAndDate(string name, string type, int minSize, long maxSize, string lastDate, string found) {
            // tVlistpk, tDeltapk and nVer are all 1 because the query does not filter on them.
            foreach (var row in new[] { Tuple.Create("/docs/report.doc", 10, new DateTime(2024, 1, 2, 10, 0, 0)),
                Tuple.Create("/docs/report.txt", 200, new DateTime(2024, 1, 5, 9, 0, 0)), Tuple.Create("/img/photo.jpg", 50, new DateTime(2024, 1, 5, 12, 0, 0)) })
                DBManager.ExecuteNonQuery("insert into tbl_Recover (id_account, tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk, nVer) values (?,?,?,?,?,?,?,?)",
                    201L, "PC", row.Item1, row.Item2, row.Item3, 1, 1, 1);
            // As OnlineRecoveryStep2 and OnlineRecoveryApi build the pattern and the last moment.
            var filter = new Filter { FileNamePart = name, FileType = type, MinSize = minSize, MaxSize = maxSize, LastDate = DateTime.Parse(lastDate).AddHours(23).AddMinutes(59).AddSeconds(59) };
            // With type .* the pattern has the shape %name%, otherwise %name%type, each part
            // passed through SqlLike first.
            string like = type == ".*" ? string.Format("%{0}%", name.SqlLike()) : string.Format("%{0}%{1}", name.SqlLike(), type.SqlLike());
            // RemoveEmptyEntries turns the empty expectation into an empty array.
            string[] expected = found.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // filter.LastDate is the given day at 23:59:59, so a row uploaded at 10:00 that day
            // still passes tDateClient <= ?.
            Assert.Equal(expected, DBManager.GetDataTable(Step2Sql, 201L, filter.LastDate, like, filter.MinSize, filter.MaxSize).Rows
                .Cast<DataRow>().Select(r => Path.GetFileName((string)r["tClientFname"])).OrderBy(s => s));
            // RecoverDB's list is compared unsorted, so it must already come in the order OrderBy
            // gives the raw rows.
            Assert.Equal(expected, RecoverDB.GetFilesForSystemFiltered("PC", 201L, filter, like).Cast<string>().Select(Path.GetFileName));
        }

        [Fact]
        public void AVersionIsRestoredWithItsContentToAFolderUnderItsPathAndToItsPlace() {
            Account account = BackUpTwice();
            string a = Path.Combine(files, "docs", "a.txt"), b = Path.Combine(files, "docs", "b.txt");
            Assert.Equal(new[] { Environment.MachineName }, new Proxy().GetComputersList(account.id));
            // These are the version-1 keys of both files; below, a key is checked to be tVlistpk
            // and tDeltapk joined by '?'.
            var keys = new StringCollection { new Proxy().GetFileMetadataFromDatabase("restorer", Environment.MachineName, a, 1),
                new Proxy().GetFileMetadataFromDatabase("restorer", Environment.MachineName, b, 1) };
            // The wizard's step 2 keys the versions in tbl_Recover the same way.
            GrdService.Get(account).Start();
            GrdService.Get(account).WaitFinish();
            DataRow row = DBManager.GetDataTable("select tVlistpk, tDeltapk from tbl_Recover where tClientFname = ? and nVer = 1", a).Rows[0];
            Assert.Equal(string.Format("{0}?{1}", row["tVlistpk"], row["tDeltapk"]), keys[0]);
            // b.txt has no version 2, so its lookup gives an empty string.
            Assert.Equal(string.Empty, new Proxy().GetFileMetadataFromDatabase("restorer", Environment.MachineName, b, 2));

            string folder = Path.Combine(files, "restored");
            // With false, the files land by name directly in folder.
            Assert.Equal(RecoverResult.Successfully, new RecoveryProcessor(account, keys, folder, false, f => OverrideAction.Skip).Run());
            Assert.Equal("one", File.ReadAllText(Path.Combine(folder, "a.txt")));
            Assert.Equal("bee", File.ReadAllText(Path.Combine(folder, "b.txt")));
            // With true, the full original path is rebuilt under folder; the check concatenates
            // because Path.Combine would return the rooted a unchanged.
            new RecoveryProcessor(account, keys, folder, true, f => OverrideAction.Skip).Run();
            Assert.Equal("one", File.ReadAllText(folder + a));

            var asked = new StringCollection();
            var done = new StringCollection();
            // Restoring to the root of a's path puts each file back in its place; the callback is
            // asked for both existing files, and only a gets OverrideChoice.
            var processor = new RecoveryProcessor(account, keys, Path.GetPathRoot(a), true, f => { asked.Add(f); return f == a ? OverrideAction.OverrideChoice : OverrideAction.Skip; });
            processor.RecoveryItemSuccess += (s, e) => done.Add(e.Key + " " + e.FileName + " " + e.Version + " " + e.ItemProcessed + "/" + e.ItemTotal);
            processor.Run();
            Assert.Equal(new[] { a, b }, asked.Cast<string>());
            // Only a raises RecoveryItemSuccess, as item 1 of 2 with version 1; the skipped b
            // raises none.
            Assert.Equal(new[] { keys[0] + " a.txt 1 1/2" }, done.Cast<string>());
            Assert.Equal("one", File.ReadAllText(a));
        }
    }
}
