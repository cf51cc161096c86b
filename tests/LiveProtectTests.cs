/*
 * Exercises live protection against a shared database and on-disk list. Each test's constructor
 * clears this login's rows in tbl_protect and tbl_liveBackupFilesToBeProcessed, deletes
 * liveprotect.txt, makes a fresh temp folder and sets the static Program.Login, and Dispose
 * removes the folder. The tests drive ProtectEngine, the agent's exit handler, ProtectListsService
 * and a running EvriTro.exe, then check the list file, the protected names and the server's stored
 * versions.
 */
namespace Tests {
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using DorbeVex.Common;
    using DorbeVex.Library.WSClientService;
    using EvriTro;
    using SOSLibrary;
    using SOSLibrary.SosClasses;
    using Xunit;

    /// <summary>Live protect on the shipped database, which EvriTro.exe and the upload agent started here read too.</summary>
    public class LiveProtectTests : IDisposable {
        private const string Login = "liver";
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The constructor deletes this file, so each test starts with no list.
        /// </summary>
        private readonly string list = Path.Combine(UserSettings.Load(Login).FolderPackages, "liveprotect.txt");

        public LiveProtectTests() {
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppSettings.GetSettings("ServerFolder"));
            Directory.CreateDirectory(server);
            File.WriteAllText(Path.Combine(server, "accounts.txt"), "301 liver pw Active 2048");
            // Clearing both tables for this login keeps rows from earlier runs out of the
            // assertions.
            DBManager.ExecuteNonQuery("delete from tbl_protect where tUsername = ?", Login);
            DBManager.ExecuteNonQuery("delete from tbl_liveBackupFilesToBeProcessed where tUsername = ?", Login);
            Directory.CreateDirectory(dir);
            File.Delete(list);
            Program.Login = Login;
        }

        public void Dispose() {
            Directory.Delete(dir, true);
        }

        private string NewFile(string name) {
            File.WriteAllText(Path.Combine(dir, name), name);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void WhileTheAgentRunsChangesWaitInTheQueueButTmpAndTildeFilesAreDropped() {
            new Account(Login, "pw");
            string kept = NewFile("Report.txt");
            // Running /bin/sleep under the agent's name for 30 seconds keeps a process with that
            // name alive while the four changes are made.
            File.Copy("/bin/sleep", Path.Combine(dir, "sosuploadagent"));
            var engine = new ProtectEngine();
            Process agent = Process.Start(new ProcessStartInfo(Path.Combine(dir, "sosuploadagent"), "30") { UseShellExecute = false });
            try {
                // The other three files end in .tmp, start with ~$ or end with ~, and none of them
                // may reach the list written later.
                foreach (string file in new[] { kept, NewFile("draft.tmp"), NewFile("~$Report.docx"), NewFile("Report.txt~") })
                    engine.WriteFileAndStartLiveProtect(file);
                Assert.Empty(DBManager.GetDataTable("select * from tbl_liveBackupFilesToBeProcessed where tUsername = ?", Login).Rows);
            } finally {
                // Killing and waiting in finally ends the sleep process even if an assertion
                // fails, so the next change finds no agent.
                agent.Kill();
                agent.WaitForExit();
            }
            // With the agent gone the next change is written with the queue and the agent started,
            // which the test host's folder lacks.
            string next = NewFile("next.txt");
            Assert.Throws<Win32Exception>(() => engine.WriteFileAndStartLiveProtect(next));
            // Both sides are sorted because only membership is checked: kept and next, without the
            // three dropped files.
            Assert.Equal(new[] { kept, next }.OrderBy(f => f), File.ReadAllLines(list).OrderBy(f => f));
        }

        [Fact]
        public void WhenTheAgentExitsTheQueueIsWrittenAndAFailedRelaunchThrowsNothing() {
            new Account(Login, "pw");
            string late = NewFile("late.txt");
            var queue = new StringCollection { late };
            // The agent's Exited handler, which runs on a thread-pool thread: the relaunch finds no
            // agent in the test host's folder.
            typeof(ValsafenUploadAgentProcess).GetMethod("OnExited", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new ValsafenUploadAgentProcess(queue), new object[] { null, EventArgs.Empty });
            // Invoke returning without a TargetInvocationException shows the failed relaunch was
            // absorbed.
            Assert.Equal(new[] { late }, File.ReadAllLines(list));
            Assert.Empty(queue);
        }

        [Fact]
        public void ARenameMovesTheProtectedNameOnly() {
            var files = new StringCollection { "/d/Old.txt", "/d/old.txt", "/d/other.txt" };
            ProtectListsService.AddToLiveProtectLists(Login, files, new StringCollection());
            new ProtectEngine().RenameProtectedFileInDatabase("/d/Old.txt", "/d/New name.txt");
            // Only the exact-case match is renamed, and /d/old.txt, differing only in case, stays.
            Assert.Equal(new[] { "/d/New name.txt", "/d/old.txt", "/d/other.txt" }, ProtectListsService.GetLiveProtectFiles(Login).Cast<string>());
        }

        [Fact]
        public void EvriTroUploadsAnEditedFileAndFollowsARenamedOne() {
            var account = new Account(Login, "pw");
            string edited = NewFile("Report.txt"), renamed = NewFile("notes.txt"), newName = Path.Combine(dir, "Notes 2.txt");
            ProtectListsService.AddToLiveProtectLists(Login, new StringCollection { edited, renamed }, new StringCollection());
            var start = new ProcessStartInfo("mono", "EvriTro.exe " + Login + " \"Backup Client\"") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            // MONO_IOMAP=all makes Mono resolve file paths case-insensitively.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["TMPDIR"] = dir; // its logs and the agent's
            using (Process evritro = Process.Start(start)) {
                Thread.Sleep(4000);
                File.AppendAllText(edited, " changed");
                File.Move(renamed, newName);
                // Polls at most 40 times at 500 ms, about 20 seconds, stopping as soon as a
                // version of the edited file is stored.
                for (int i = 0; i < 40 && !new ClientService().GetVersions(account.id).Any(v => v.ClientFname == edited); i++)
                    Thread.Sleep(500);
                // The process is killed either way, and the assertions below decide the result.
                evritro.Kill();
            }
            Assert.Contains(new ClientService().GetVersions(account.id), v => v.ClientFname == edited);
            Assert.Contains(newName, ProtectListsService.GetLiveProtectFiles(Login).Cast<string>());
        }
    }
}
