namespace Tests {
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Text;
    using DorbeVex.Common;
    using DorbeVex.Library.WSClientService;
    using SOSLibrary;
    using SOSLibrary.SosClasses;
    using SOSUploadAgent;
    using Xunit;

    /// <summary>Protect lists and account options in a copy of dbConfig.mdb; back up now through the upload agent to the server stand-in.</summary>
    public class BackupTests : ServerTest {
        public BackupTests() : base("101 uploader pw Active 2048", "102 small pw Active 1") {
            Directory.CreateDirectory(Path.Combine(files, "sub"));
        }

        /// <summary>
        /// Builds the StringCollection that the ProtectListsService calls take; called with no
        /// arguments, it gives an empty list.
        /// </summary>
        private static StringCollection List(params string[] paths) {
            var list = new StringCollection();
            list.AddRange(paths);
            return list;
        }

        [Fact]
        public void ProtectListsAreKeptPerLoginAndKind() {
            ProtectListsService.AddToProtectLists("ann", List("/a/f1", "/a/f2"), List("/a/d"));
            // Adding /a/f1 a second time leaves it listed once, as the assertion on
            // GetProtectFiles shows.
            ProtectListsService.AddToProtectLists("ann", List("/a/f1"), List());
            ProtectListsService.AddToLiveProtectLists("ann", List("/a/f2"), List());
            ProtectListsService.AddToProtectLists("bob", List("/b/f"), List());
            // This removes /a/f2 only from the protect list; the live-protect list keeps its own
            // /a/f2 until RemoveFromLiveProtectLists. Bob's entries never show up in ann's lists.
            ProtectListsService.RemoveFromProtectLists("ann", List("/a/f2"), List());
            Assert.Equal(new[] { "/a/f1" }, ProtectListsService.GetProtectFiles("ann").Cast<string>());
            Assert.Equal(new[] { "/a/d" }, ProtectListsService.GetProtectFolders("ann").Cast<string>());
            Assert.Equal(new[] { "/a/f2" }, ProtectListsService.GetLiveProtectFiles("ann").Cast<string>());
            ProtectListsService.RemoveFromLiveProtectLists("ann", List("/a/f2"), List());
            Assert.Empty(ProtectListsService.GetLiveProtectFiles("ann"));
        }

        [Fact]
        public void AccountOptionsAreKeptForTheLogin() {
            var account = new Account("uploader", "pw");
            // These are a fresh account's defaults: the filter is Off, the recovery path is
            // AppSettings.DefaultRecoveryFolder and the account has 15 async threads.
            Assert.Equal(Tuple.Create(FilterType.Off, AppSettings.DefaultRecoveryFolder, 15), Tuple.Create(account.FileTypeFilter, account.RecoveryPath, Global.ReadNumberOfAsyncThreads("uploader")));
            account.CustomMask = "*.doc";
            account.EmailAddress = "me@example.com";
            account.SummaryEmailReport = true;
            account.FileTypeFilter = FilterType.Exclude;
            account.RecoveryPath = "/tmp/r";
            account.Update();
            Global.WriteNumberOfAsyncThreads("uploader", 23);
            // A new Account built from the login alone reloads the saved options. Matching values
            // therefore prove that Update and WriteNumberOfAsyncThreads stored them.
            account = new Account("uploader");
            Assert.Equal(Tuple.Create("*.doc", "me@example.com", true, FilterType.Exclude, "/tmp/r", 23),
                Tuple.Create(account.CustomMask, account.EmailAddress, account.SummaryEmailReport, account.FileTypeFilter, account.RecoveryPath, Global.ReadNumberOfAsyncThreads("uploader")));
        }

        [Fact]
        public void BackUpNowStoresNewAndChangedFilesAsVersions() {
            string a = Path.Combine(files, "a.txt"), b = Path.Combine(files, "sub", "b.txt");
            File.WriteAllText(a, "one");
            File.WriteAllText(b, "bee");
            var account = new Account("uploader", "pw");
            // Protects the whole folder, subfolders included, with no single files listed.
            ProtectListsService.AddToProtectLists("uploader", List(), List(files));
            Assert.True(new BackupNow("uploader").Run());
            File.WriteAllText(a, "two");
            // Moving the write time a minute ahead makes the second run see a.txt as changed, even
            // if both writes fall within one tick of the file system's clock.
            File.SetLastWriteTime(a, DateTime.Now.AddMinutes(1));
            Assert.True(new BackupNow("uploader").Run());

            var service = new ClientService();
            StoredVersion[] versions = service.GetVersions(account.id);
            // Three versions are expected: version 1 of each file from the first run and version 2
            // of a.txt from the second. The unchanged b.txt isn't sent again. Both sides are
            // sorted, so upload order doesn't matter.
            Assert.Equal(new[] { a + " 1 one", b + " 1 bee", a + " 2 two" }.OrderBy(s => s),
                versions.Select(v => v.ClientFname + " " + v.Version + " " + Encoding.UTF8.GetString(service.GetContent(account.id, v.DeltaPk))).OrderBy(s => s));
            // Each successful run adds one Complete history row, so two runs give two rows.
            Assert.Equal(2, DBManager.GetDataTable("select dCompleted from tbl_historymaster where tStatus = 'Complete' AND tUsername = ?", "uploader").Rows.Count);
        }

        /// <summary>
        /// Off ignores the mask. Include and Exclude match extensions without regard to case, and
        /// the mask splits on ';' with spaces trimmed. A mask of only separators and spaces lets
        /// every file through, even under Include.
        /// </summary>
        [Theory]
        [InlineData(FilterType.Off, "*.txt", "notes.txt photo.jpg report.txt song.mp3")]
        [InlineData(FilterType.Include, "*.TXT; *.jpg", "notes.txt photo.jpg report.txt")]
        [InlineData(FilterType.Exclude, "*.txt ;*.MP3", "photo.jpg")]
        [InlineData(FilterType.Include, " ; ", "notes.txt photo.jpg report.txt song.mp3")]
        public void BackUpNowSendsOnlyTheFilesThatTheAccountsFileTypeFilterLetsThrough(FilterType filter, string mask, string sent) {
            // Each file's content is its own name. notes.txt sits in sub, which shows that the
            // filter applies to files in subfolders too.
            foreach (string file in new[] { "report.txt", "photo.jpg", "song.mp3", "sub/notes.txt" })
                File.WriteAllText(Path.Combine(files, file), file);
            var account = new Account("uploader", "pw") { FileTypeFilter = filter, CustomMask = mask };
            account.Update();
            ProtectListsService.AddToProtectLists("uploader", List(), List(files));
            Assert.True(new BackupNow("uploader").Run());
            Assert.Equal(sent, string.Join(" ", new ClientService().GetVersions(account.id).Select(v => Path.GetFileName(v.ClientFname)).OrderBy(n => n)));
        }

        [Fact]
        public void TheServerRefusesAnUploadOverTheQuota() {
            // The two 600-byte files go to the small account: one is stored and the other is
            // refused. A used space of exactly 600 proves only one upload got through, and the run
            // reports false and leaves a Failed history row.
            File.WriteAllBytes(Path.Combine(files, "a.bin"), new byte[600]);
            File.WriteAllBytes(Path.Combine(files, "b.bin"), new byte[600]);
            var account = new Account("small", "pw");
            ProtectListsService.AddToProtectLists("small", List(), List(files));
            Assert.False(new BackupNow("small").Run());
            Assert.Equal(600, new ClientService().GetUsedSpace(account.id));
            Assert.Equal("Failed", DBManager.GetDataTable("select tStatus from tbl_historymaster where tUsername = ?", "small").Rows[0][0]);
        }
    }
}
