/*
 * These tests exercise ClientAPI, OnlineBackupApi and OnlineRecoveryApi through sign-in, wizards,
 * proxy settings, backup, recovery, local sets and account creation. ServerTest gets one account
 * line per status, each giving an id, login, password, status and a number. Tests that need server
 * versions first call BackUp, which protects the files folder and runs one upload synchronously.
 * Each API object holds its own sign-in, so every test signs in on each object it uses.
 */
namespace Tests {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using CyveTix;
    using DorbeVex.Api;
    using DorbeVex.Api.Online;
    using DorbeVex.Api.Online.Backup;
    using DorbeVex.Api.Online.Recover;
    using DorbeVex.Common;
    using SOSLibrary.TaskSheduler;
    using SOSUploadAgent;
    using Stubs.LocalBackup;
    using Xunit;

    /// <summary>DorbeVex.Api over a copy of dbConfig.mdb and the server stand-in.</summary>
    public class ApiTests : ServerTest {
        /// <summary>
        /// Shared out targets for calls whose lists are not checked; `none` is also reused for the
        /// local set names.
        /// </summary>
        private string[] none, errors;

        /// <summary>
        /// One account per status (Active, Expired, Locked, Cancelled, Inactive), so the sign-in
        /// theory can reach each result.
        /// </summary>
        public ApiTests() : base("301 apiuser pw Active 2048", "302 old pw Expired 2048",
                "303 locked pw Locked 2048", "304 gone pw Cancelled 2048", "305 idle pw Inactive 2048") {
            // Keeps scheduled tasks made by these tests inside the test's own files folder.
            TaskScheduler.TaskFolder.Path = Path.Combine(files, "tasks");
            // The contents "one" and "two" are what the recovery test reads back after restoring.
            File.WriteAllText(Path.Combine(files, "alpha.txt"), "one");
            File.WriteAllText(Path.Combine(files, "beta.txt"), "two");
        }

        /// <summary>Protects the folder through OnlineBackupApi and backs it up as the upload agent that BackupNowOnline starts does.</summary>
        private void BackUp() {
            var backup = new OnlineBackupApi();
            Assert.Equal(ResultCode.Success, backup.Login("apiuser", "pw"));
            // Null is passed as the first argument; the only thing protected is the files folder,
            // which holds alpha.txt and beta.txt.
            Assert.Equal(ResultCode.Success, backup.ProtectFilesOrFolders(null, new[] { files }, out none, out errors));
            // Runs in the test's thread, so the versions exist on the server once it returns true.
            Assert.True(new BackupNow("apiuser").Run());
        }

        /// <summary>
        /// "ApiUser" succeeding shows logins are matched without regard to case. Locked, Cancelled
        /// and Inactive all give AccountDisabled, while Expired has its own code.
        /// </summary>
        [Theory]
        [InlineData("ApiUser", "pw", ResultCode.Success)]
        [InlineData("apiuser", "pw2", ResultCode.WrongLoginOrPassword)]
        [InlineData("old", "pw", ResultCode.AccountExpired)]
        [InlineData("locked", "pw", ResultCode.AccountDisabled)]
        [InlineData("gone", "pw", ResultCode.AccountDisabled)]
        [InlineData("idle", "pw", ResultCode.AccountDisabled)]
        public void SignInGivesTheLoginResultAndOnlyAnActiveAccountIsSignedIn(string login, string password, ResultCode result) {
            var api = new ClientAPI();
            Assert.Equal(result, api.Authenticate(login, password));
            // Authentificated turns true only when Authenticate returned Success.
            Assert.Equal(result == ResultCode.Success, api.Authentificated);
        }

        /// <summary>
        /// GoToHomePage, ShowManageLocalBackup and Exit count as finished and give Success;
        /// UserCancelled, NotFinished and GoToClassicView give UserCancelled.
        /// </summary>
        [Theory]
        [InlineData("OnlineBackup", FinishResult.GoToHomePage, ResultCode.Success)]
        [InlineData("OnlineRestore", FinishResult.GoToHomePage, ResultCode.Success)]
        [InlineData("LocalBackup", FinishResult.ShowManageLocalBackup, ResultCode.Success)]
        [InlineData("LocalRestore", FinishResult.Exit, ResultCode.Success)]
        [InlineData("OnlineBackup", FinishResult.UserCancelled, ResultCode.UserCancelled)]
        [InlineData("LocalRestore", FinishResult.NotFinished, ResultCode.UserCancelled)]
        [InlineData("LocalBackup", FinishResult.GoToClassicView, ResultCode.UserCancelled)]
        public void AFinishedWizardIsASuccessAndACancelledOneIsNot(string wizard, FinishResult finish, ResultCode result) {
            BackUp();
            var api = new ClientAPI();
            api.Authenticate("apiuser", "pw");
            // The launch call blocks while the wizard runs its modal loop, so the wizard is closed
            // from Application.Idle, which fires inside that loop. The handler is declared null
            // first so the lambda can remove itself.
            EventHandler close = null;
            close = (sender, e) => {
                WizardForm form = Application.OpenForms.OfType<WizardForm>().FirstOrDefault(f => f.Visible);
                // Idle can fire before the wizard form is visible; the handler then waits for the
                // next idle.
                if (form == null)
                    return;
                // Removed before closing, so it acts once and does not touch a later test's forms.
                Application.Idle -= close;
                form.FinishResult = finish;
                form.Close();
            };
            Application.Idle += close;
            // The local wizards take null as their argument.
            var launch = new Dictionary<string, Func<ResultCode>> { { "OnlineBackup", api.LaunchOnlineBackupWizard }, { "OnlineRestore", api.LaunchOnlineRestoreWizard },
                { "LocalBackup", () => api.LaunchLocalBackupWizard(null) }, { "LocalRestore", () => api.LaunchLocalRestoreWizard(null) } };
            Assert.Equal(result, launch[wizard]());
            // Shows the session is still signed in and working after the wizard closes, whether it
            // finished or was cancelled.
            Assert.Equal(ResultCode.Success, api.RefreshRecoveryData());
        }

        [Fact]
        public void AProxyWithoutAUserIsAppliedWithoutCredentials() {
            var api = new ClientAPI();
            bool enabled; string address, user, password; int port;
            // Saves the current settings so the finally block can put them back.
            api.GetProxySettings(out enabled, out address, out port, out user, out password);
            System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
            // The proxy change runs inside a KeptFile over InternetSettings.xml in the local path.
            // The finally block restores the earlier settings and DefaultWebProxy even when an
            // assertion fails.
            using (new KeptFile(Path.Combine(Services.GetLocalPath(string.Empty), "InternetSettings.xml"))) {
                try {
                    Assert.True(api.SetProxySettings(true, "localhost", 3128, null, null));
                    // A null user and password must leave the applied default proxy with no
                    // credentials.
                    Assert.Null(System.Net.WebRequest.DefaultWebProxy.Credentials);
                } finally {
                    api.SetProxySettings(enabled, address, port, user, password);
                    System.Net.WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        [Fact]
        public void CallsOfTheSignedOutAreRefused() {
            var api = new ClientAPI();
            var backup = new OnlineBackupApi();
            var recovery = new OnlineRecoveryApi();
            // The wrong password leaves both proxy objects signed out; the recovery login's result
            // is not checked.
            Assert.Equal(ResultCode.WrongLoginOrPassword, backup.Login("apiuser", "pw2"));
            recovery.Login("apiuser", "pw2");
            DateTime at;
            long used;
            // The array is built by making every call first; then each result must be
            // UserNotAuthenticated.
            Assert.All(new[] { api.BackupNowOnline(), api.GetLastOnlineBackupTime(out at), api.GetTotalOnlineStorageUsedInBytes(out used, out at),
                api.RefreshRecoveryData(), api.EnumerateLocalBackupSets(out none), api.BackupNowLocal("set"), api.LaunchOnlineBackupWizard(),
                backup.ProtectFilesOrFolders(null, new[] { files }, out none, out errors), backup.RunOnlineBackup(), backup.GetLastOnlineBackupTime(out at),
                recovery.GetSystems(out none), recovery.RecoverFilesOrFolders(new RecoveryFileInfo[0], null, files, false) },
                result => Assert.Equal(ResultCode.UserNotAuthenticated, result));
            string message;
            // Status messages work without signing in and map the code to its resource text.
            Assert.Equal(ResultCode.Success, api.GetStatusMessage((long)ResultCode.UserNotAuthenticated, out message));
            Assert.Equal(Resources.UserNotAuthenticated, message);
        }

        [Fact]
        public void AnOnlineBackupGivesTheLastBackupTimeAndTheStorageUsed() {
            var api = new ClientAPI();
            Assert.Equal(ResultCode.Success, api.Authenticate("apiuser", "pw"));
            DateTime at, proxyAt;
            long used;
            // With no backup yet, the time query reports NoBackupsWerePerformed rather than
            // Success.
            Assert.Equal(ResultCode.NoBackupsWerePerformed, api.GetLastOnlineBackupTime(out at));
            BackUp();
            Assert.Equal(ResultCode.Success, api.GetLastOnlineBackupTime(out at));
            Assert.Equal(DateTime.Today, at.Date);
            var backup = new OnlineBackupApi();
            backup.Login("apiuser", "pw");
            Assert.Equal(ResultCode.Success, backup.GetLastOnlineBackupTime(out proxyAt));
            // The backup proxy must report exactly the same time as ClientAPI.
            Assert.Equal(at, proxyAt);
            // Storage use is only known after RefreshRecoveryData has succeeded once in this
            // session.
            Assert.Equal(ResultCode.RefreshRecoveryDataNeverSuccessfulFinished, api.GetTotalOnlineStorageUsedInBytes(out used, out at));
            Assert.Equal(ResultCode.Success, api.RefreshRecoveryData());
            Assert.Equal(ResultCode.Success, api.GetTotalOnlineStorageUsedInBytes(out used, out at));
            Assert.Equal(2 * 1024L, used);
        }

        [Fact]
        public void OnlineBackupOptionsSetAfterOneSignInAreReadBackAfterANewOne() {
            var backup = new OnlineBackupApi();
            backup.Login("apiuser", "pw");
            // Set through one sign-in and read through a second object, so the options must
            // outlive the first session.
            Assert.Equal(ResultCode.Success, backup.SetOnlineBackupProperties(new OnlineBackupProperties {
                ConnectionSpeed = 2, ReportsEmailAddress = "me@example.com", SendEmailReport = true,
                FileTypeFilterState = FileTypeFilterState.InclusionFilter, FileTypeFilterExtensions = "*.txt" }));
            OnlineBackupProperties read;
            var again = new OnlineBackupApi();
            again.Login("apiuser", "pw");
            Assert.Equal(ResultCode.Success, again.GetOnlineBackupProperties(out read));
            // Compared as two object arrays, so one failure shows all five values.
            Assert.Equal(new object[] { 2, "me@example.com", true, FileTypeFilterState.InclusionFilter, "*.txt" },
                new object[] { read.ConnectionSpeed, read.ReportsEmailAddress, read.SendEmailReport, read.FileTypeFilterState, read.FileTypeFilterExtensions });
        }

        [Fact]
        public void BackUpNowStartsTheUploadAgentOnce() {
            var api = new ClientAPI();
            var backup = new OnlineBackupApi();
            api.Authenticate("apiuser", "pw");
            backup.Login("apiuser", "pw");
            OnlineBackupStatus status;
            // No backup ran before, so the agent starts here and is still running on the next
            // calls.
            Assert.Equal(ResultCode.Success, api.BackupNowOnline());
            Assert.Equal(ResultCode.Success, backup.GetOnlineBackupStatus(out status));
            Assert.Equal(OnlineBackupStatus.RunningBackup, status);
            // A second start while the agent runs is refused with BackupAlreadyRunning.
            Assert.Equal(ResultCode.BackupAlreadyRunning, api.BackupNowOnline());
        }

        [Fact]
        public void VersionsFoundByNameAreRecoveredEachCallItsOwn() {
            BackUp();
            var recovery = new OnlineRecoveryApi();
            var events = new List<string>();
            // Records only the file name of each successful item.
            recovery.RecoveryItemSuccess += (key, name, version, size, folder, done, total) => events.Add(name);
            recovery.Finish += result => events.Add(result.ToString());
            Assert.Equal(ResultCode.Success, recovery.Login("apiuser", "pw"));
            // Recovery lists come from this cache, so it is refreshed after the backup.
            Assert.Equal(ResultCode.Success, recovery.RefreshRecoveryCache());
            string[] systems, items;
            FileVersion[] versions;
            Assert.Equal(ResultCode.Success, recovery.GetSystems(out systems));
            // A name template matching no backed-up file gives NoFilesFound and no items.
            Assert.Equal(ResultCode.NoFilesFound, recovery.GetRecoveryItemsForSystem(systems[0], true, out items, new OnlineRecoveryProperties { FileNameTemplate = "gamma" }));
            Assert.Equal(ResultCode.Success, recovery.GetRecoveryItemsForSystem(systems[0], true, out items, new OnlineRecoveryProperties { FileNameTemplate = "alpha" }));
            string alpha = Path.Combine(files, "alpha.txt"), beta = Path.Combine(files, "beta.txt");
            Assert.Equal(new[] { alpha }, items);
            Assert.Equal(ResultCode.Success, recovery.GetFileVersionInfo(alpha, systems[0], out versions));
            // After one backup, the only version of alpha.txt has ID 1.
            Assert.Equal(1, versions[0].FileVersionID);

            // Each file is recovered by its own call into a folder named after the file without
            // its extension, such as files\alpha. False drops the original path, so the file lands
            // directly in that folder.
            foreach (string file in new[] { alpha, beta })
                Assert.Equal(ResultCode.Success, recovery.RecoverFilesOrFolders(new[] { new RecoveryFileInfo { FilePath = file, SystemName = systems[0], FileVersionID = 1 } },
                    null, Path.Combine(files, Path.GetFileNameWithoutExtension(file)), false));
            Assert.Equal("one", File.ReadAllText(Path.Combine(files, "alpha", "alpha.txt")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(files, "beta", "beta.txt")));
            // Each call raises its item's success and then its own Finish, so names and results
            // alternate.
            Assert.Equal(new[] { "alpha.txt", "Successfully", "beta.txt", "Successfully" }, events);
            // Version 2 does not exist after a single backup, and the request is refused as
            // invalid input.
            Assert.Equal(ResultCode.InvalidInputParameters, recovery.RecoverFilesOrFolders(new[] { new RecoveryFileInfo { FilePath = alpha, SystemName = systems[0], FileVersionID = 2 } },
                null, files, false));
        }

        [Fact]
        public void ALocalBackupSetIsListedRunAndRemoved() {
            string set = Path.Combine(files, "docs.qic");
            // False is the second argument to Save; the set holds only alpha.txt.
            new BackupSet { Name = "Docs", Files = Path.Combine(files, "alpha.txt") }.Save(set, false);
            // The task named "Docs" links the set file to a runner, which is the assembly holding
            // BackupSet, with mode "default" and hourly time 2.
            TaskService.SaveTaskLocalBackup(new TaskTimeHourly(2), "Docs", typeof(BackupSet).Assembly.Location, "default", set);
            var api = new ClientAPI();
            api.Authenticate("apiuser", "pw");
            // The set file's size before the run; the run must make it grow.
            long saved = new FileInfo(set).Length;
            Assert.Equal(ResultCode.Success, api.EnumerateLocalBackupSets(out none));
            // Sets are listed by their task name.
            Assert.Equal(new[] { "Docs" }, none);
            Assert.Equal(ResultCode.Success, api.BackupNowLocal("Docs"));
            // BackupNowLocal returns before the backup is done, so the test polls up to 100 times
            // at 100 ms for the file to grow.
            for (int i = 0; i < 100 && new FileInfo(set).Length <= saved; i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(new FileInfo(set).Length > saved);
            // A name with no task gives ScheduleNotExist.
            Assert.Equal(ResultCode.ScheduleNotExist, api.BackupNowLocal("Mail"));
            Assert.Equal(ResultCode.Success, api.RemoveLocalBackupSet("Docs"));
            // Removing a set deletes its file as well as dropping it from the list.
            Assert.False(File.Exists(set));
            api.EnumerateLocalBackupSets(out none);
            Assert.Empty(none);
        }

        [Fact]
        public void AnAccountIsCreatedOnceAndSignsInAsDoAccountsAddedByHandBeforeAndAfter() {
            var api = new ClientAPI();
            // The accounts file the server reads, under the base folder and the ServerFolder
            // setting; these lines use the same layout as the constructor's.
            string accounts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppSettings.GetSettings("ServerFolder"), "accounts.txt");
            // Written without a line end, so the account created next must still be kept apart
            // from it for both to sign in.
            File.AppendAllText(accounts, "306 before pw Active 2048");
            Assert.Equal(ResultCode.Success, api.CreateAccount("New", "newapi", "pw3", "new@example.com"));
            // The name differs only in case and is refused as taken.
            Assert.Equal(ResultCode.CreateAccount_UserNameAlreadyTaken, api.CreateAccount("New", "NewApi", "pw4", "new@example.com"));
            // Empty login, password and e-mail are refused before anything is written.
            Assert.Equal(ResultCode.InvalidInputParameters, api.CreateAccount("New", "", "", ""));
            // Added after the creation, so accounts added by hand later are still read.
            File.AppendAllText(accounts, "308 after pw Active 2048\n");
            Assert.Equal(new[] { ResultCode.Success, ResultCode.Success, ResultCode.Success },
                new[] { api.Authenticate("newapi", "pw3"), api.Authenticate("before", "pw"), api.Authenticate("after", "pw") });
        }
    }
}
