/*
 * Runs the online backup and recovery wizards, the summary step, the main window's handling of a
 * wizard result and the smart scanner's results form against a test server account. The controls
 * are built without a running message loop, so Pump calls Application.DoEvents until a condition
 * holds, which lets timers and background counting finish. All walks the control tree to find
 * labels, buttons and lists by type. NewFile writes zero-filled files of exact sizes under the
 * base class's files folder, so limits and totals can be checked to the byte. The recovery tests
 * insert tbl_Recover rows through DBManager before loading the wizard steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyveTix;
using CyveTix.Backup;
using CyveTix.Recovery;
using CyveTix.SmartScanner;
using DorbeVex.Common;
using DorbeVex.Library.FileSystem.SmartScanner;
using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.TreeView;
using SOSLibrary.TreeView.FSProviders;
using SStorageLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The online backup wizard, its summary and quota, the smart scanner's results and the main
    /// window's handling of a wizard's end, on a copy of dbConfig.mdb and an account of 1 KB.
    /// </summary>
    [Collection("WinForms")]
    public class WizardTests : ServerTest
    {
        /// <summary>
        /// The account that every test signs in with. Its name and password also appear in the
        /// string passed to the base constructor.
        /// </summary>
        private readonly Account account;

        public WizardTests() : base("301 wizard pw Active 1")
        {
            account = new Account("wizard", "pw");
        }

        /// <summary>
        /// Creates any missing parent folders first, so nested names like dir/sub/b.bin work. Only
        /// the size matters, because the bytes are all zero. It returns the full path, ready to add
        /// to a protect list.
        /// </summary>
        private string NewFile(string name, int size)
        {
            string path = Path.Combine(files, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }

        /// <summary>
        /// Checks until before the time limit, then sleeps 20 ms between DoEvents calls. After ten
        /// seconds it stops, and the final Assert fails the test instead of letting it hang. Note
        /// that until is evaluated once more after the loop ends.
        /// </summary>
        internal static void Pump(Func<bool> until)
        {
            for (Stopwatch watch = Stopwatch.StartNew(); !until() && watch.ElapsedMilliseconds < 10000; Thread.Sleep(20))
                Application.DoEvents();
            Assert.True(until());
        }

        /// <summary>
        /// Walks the tree depth first. Each match is yielded before its descendants, and every
        /// child is searched whether or not it matched. The parent itself is never yielded. Order
        /// follows each Controls collection, which callers using First or Single rely on.
        /// </summary>
        internal static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
                foreach (T found in (control is T ? new[] { (T)control } : new T[0]).Concat(All<T>(control)))
                    yield return found;
        }

        /// <summary>
        /// The account holds 1024 bytes. A file of exactly 1024 fills it without exceeding it, and
        /// 1025 goes over by one byte. When the space is exceeded, step1 and step4 must each raise
        /// SizeOverflow once, so the counter reaches 2.
        /// </summary>
        [Theory]
        [InlineData(1024, false)]
        [InlineData(1025, true)]
        public void ASelectionMayFillTheAccountsSpaceButNotExceedIt(int size, bool exceeded)
        {
            var step1 = new OnlineBackupStep1(new FSDataProvider()) { Account = account };
            var step4 = new OnlineBackupStep4 { CurrentAccount = account };
            int overflows = 0;
            step1.SizeOverflow += delegate { overflows++; };
            step4.SizeOverflow += delegate { overflows++; };
            step1.FillTree();
            step1.ProtectFileManager.AddProtectFile(NewFile("a.bin", size));
            // Shown once counted, in the timer's tick that also checks the space.
            string counted = string.Format("Selected: {0} of {1}", ((long)size).ToSizeString(), 1024L.ToSizeString());
            Pump(() => All<Label>(step1).Single().Text == counted);
            step4.SetSpacesValues();
            step4.TotalSize = size;
            Assert.Equal(new[] { exceeded, exceeded }, new[] { step1.IsSpaceExceeded, step4.IsSpaceExceeded });
            Assert.Equal(exceeded ? 2 : 0, overflows);
        }

        /// <summary>
        /// Subclass that exposes the protected details label, the protected list view and
        /// FillFinishStep, so the test can drive and read them.
        /// </summary>
        private class Summary : WizardSummary
        {
            public string Details { get { return lblDetails.Rtf; } }
            public string[] Sizes { get { return lvwProtectList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray(); } }
            public void Fill(ProtectManager protectManager) { FillFinishStep(protectManager); }
        }

        /// <summary>
        /// The directory counts both of its files, including the one in the subfolder: 300 + 500 =
        /// 800. Adding c.bin gives 1000. The list holds one row per protect entry, the directory
        /// first and then the file.
        /// </summary>
        [Fact]
        public void TheSummaryCountsTheProtectedFilesAndFillsTheirSizeIntoItsDetails()
        {
            var protectManager = new ProtectManager { DataProvider = new FSDataProvider() };
            NewFile("dir/a.bin", 300);
            NewFile("dir/sub/b.bin", 500);
            protectManager.AddProtectDir(Path.Combine(files, "dir"));
            protectManager.AddProtectFile(NewFile("c.bin", 200));
            var summary = new Summary();
            bool finished = false;
            summary.FinishCalculate += delegate { finished = true; };
            summary.SetDetailsFormat(@"{\rtf1 {$SIZE} selected}");
            summary.Fill(protectManager);
            summary.UpdateDetails();
            // The sizes are only final once FinishCalculate has fired, so the test waits for it
            // before reading {$SIZE} and the list.
            Pump(() => finished);
            Assert.Equal(@"{\rtf1 1000.00 Bytes selected}", summary.Details);
            Assert.Equal(new[] { "800.00 Bytes", "200.00 Bytes" }, summary.Sizes);
        }

        /// <summary>
        /// The first Next runs with nothing selected. The message box is answered with OK and its
        /// text is captured. A file is then added, and the test waits until the step has counted
        /// its 10 bytes before moving on.
        /// </summary>
        [Fact]
        public void TheBackupWizardRefusesNoSelectionThenStepsToTheSummaryAndKeepsTheChoicesOnFinish()
        {
            WizardForm form = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
            var container = (OnlineBackupContainer)form.WizardContainer;
            container.Account = account;
            container.RefreshButtonsState();
            container.FillTreeView();
            string message = null;
            MessageBoxDriver.Answer(() => { container.ButtonNextClick(); return DialogResult.OK; }, "OK", box => message = MessageBoxDriver.Message(box));
            Assert.Equal(Resources.MB_OnlineWizard_No_files_selected, message);

            var step1 = (OnlineBackupStep1)container.Steps[0];
            string file = NewFile("a.bin", 10);
            step1.ProtectFileManager.AddProtectFile(file);
            Pump(() => step1.ProgressSize == 10);
            var shown = new List<Control>();
            // Three Next clicks should show steps 1, 2 and 3 in turn. Dial-up is chosen after the
            // second click, while step 2 is showing.
            for (int i = 0; i < 3; i++)
            {
                container.ButtonNextClick();
                shown.Add(container.ContainerPanel.Controls[0]);
                if (i == 1)
                    All<RadioButton>(container.Steps[2]).First(r => r.Text.StartsWith("Dial-up")).Checked = true;
            }
            Assert.Equal(container.Steps.Skip(1).Cast<Control>(), shown);
            // On the last step, Next reads Finish and starts out disabled. The test then waits
            // until it becomes enabled.
            Assert.Equal(Tuple.Create("Finish", false), Tuple.Create(container.NextButton.Text, container.NextButton.Enabled));
            Pump(() => container.NextButton.Enabled);

            // With Back up now cleared, Finish should go to the home page and save the selected
            // file and the thread count.
            All<CheckBox>(container.Steps[3]).Single(c => c.Text == "Back up now").Checked = false;
            container.ButtonNextClick();
            Assert.Equal(FinishResult.GoToHomePage, form.FinishResult);
            Assert.Equal(new[] { file }, ProtectListsService.GetProtectFiles("wizard").Cast<string>());
            Assert.Equal(7, Global.ReadNumberOfAsyncThreads("wizard"));
        }

        /// <summary>
        /// report.doc has two versions of sizes 10 and 12, and notes.txt has one of size 20. Name
        /// matching ignores case. A minimum of 15 leaves only notes.txt. A last date between the
        /// two report versions' days leaves only report.doc. A last date before every row finds
        /// nothing, and LoadValues returns false. report.doc is listed once even though it has two
        /// versions.
        /// </summary>
        [Theory]
        [InlineData("", ".*", 0, "2999-12-31", "notes.txt report.doc")]
        [InlineData("note", ".*", 0, "2999-12-31", "notes.txt")]
        [InlineData("NOTE", ".*", 0, "2999-12-31", "notes.txt")]
        [InlineData("", ".doc", 0, "2999-12-31", "report.doc")]
        [InlineData("", ".*", 15, "2999-12-31", "notes.txt")]
        [InlineData("", ".*", 0, "2026-01-11", "report.doc")]
        [InlineData("", ".*", 0, "2026-01-09", "")]
        public void TheRecoverySearchFindsTheVersionsOfTheFilterAgainOnEachLoad(string name, string type, int minSize, string lastDate, string found)
        {
            // Each row gives the client path, its space, its client date and its delta key. The
            // system name, tVlistpk and nVer are the same for every row.
            foreach (object[] row in new[] { new object[] { "/d/report.doc", 10, new DateTime(2026, 1, 10), 1 }, new object[] { "/d/report.doc", 12, new DateTime(2026, 1, 12), 2 }, new object[] { "/d/notes.txt", 20, new DateTime(2026, 1, 12), 3 } })
                DBManager.ExecuteNonQuery("insert into tbl_Recover (id_account, tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk, nVer) values (?, 'vm', ?, ?, ?, 1, ?, 1)",
                    account.id, row[0], row[1], row[2], row[3]);
            var step1 = new OnlineRecoveryStep1(account);
            var step2 = new OnlineRecoveryStep2(account) { Step1 = step1 };
            step1.SearchFilter.FileNamePart = name;
            step1.SearchFilter.FileType = type;
            step1.SearchFilter.MinSize = minSize;
            step1.SearchFilter.LastDate = DateTime.Parse(lastDate);
            // Loading twice must give the same files, not duplicates and not an empty list.
            for (int load = 0; load < 2; load++)
            {
                Assert.Equal(found != "", step2.LoadValues());
                IDataProvider results = step2.ProtectManager.DataProvider;
                Assert.Equal(found, string.Join(" ", results.GetRoots().SelectMany(results.GetFiles).Select(Path.GetFileName)));
            }
        }

        /// <summary>
        /// With an empty destination, FinishWizard shows a message and returns Skip, and CanFinish
        /// is false.
        /// </summary>
        [Fact]
        public void TheRecoveryRefusesAnEmptyDestination()
        {
            account.RecoveryPath = "";
            var step3 = new OnlineRecoveryStep3(account);
            string message = null;
            FinishResult result = FinishResult.NotFinished;
            MessageBoxDriver.Answer(() => { result = step3.FinishWizard(); return DialogResult.OK; }, "OK", box => message = MessageBoxDriver.Message(box));
            Assert.Equal(Tuple.Create(FinishResult.Skip, false, Resources.MB_OnlineRecovery_PleaseSelectLocation), Tuple.Create(result, step3.CanFinish, message));
        }

        /// <summary>
        /// CloseApplication hides the window but keeps the account. Logout leaves the window open
        /// and clears the account. GoToHomePage and Skip keep both.
        /// </summary>
        [Theory]
        [InlineData(FinishResult.CloseApplication, false, true)]
        [InlineData(FinishResult.Logout, true, false)]
        [InlineData(FinishResult.GoToHomePage, true, true)]
        [InlineData(FinishResult.Skip, true, true)]
        public void TheMainWindowClosesSignsOutOrGoesHomeAsTheWizardEnded(FinishResult result, bool open, bool signedIn)
        {
            Global.Account = account;
            using (var main = new FrmMain())
            {
                // ShowHome and ActOn are not public, so they are called through reflection. The
                // home page is shown first so that ActOn acts on an open, signed-in window.
                typeof(FrmMain).GetMethod("ShowHome", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { true });
                main.Show();
                typeof(FrmMain).GetMethod("ActOn", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { result });
                Assert.Equal(Tuple.Create(open, signedIn), Tuple.Create(main.Visible, Global.Account != null));
            }
        }

        /// <summary>
        /// Every personal folder is excluded, so the scan sees only the test files folder and its
        /// two .doc files.
        /// </summary>
        [Fact]
        public void TheScanResultsListTheFilesFoundAndKeepTheOnesLeftTicked()
        {
            var settings = new ScanSettings();
            foreach (string folder in settings.PersonalFolders)
                settings.Exclude(folder);
            settings.Include(files);
            NewFile("a.doc", 2000);
            NewFile("b.doc", 3000);
            SmartScannerAccumulator documents = settings.Accumulators()[0];
            using (var owner = new Form())
            {
                owner.Show();
                bool complete = false;
                // The scanner is given an owner form, which is shown before the scan starts.
                var scanner = new DorbeVex.Library.FileSystem.SmartScanner.SmartScanner(settings, owner);
                scanner.ScanComplete += delegate { complete = true; };
                scanner.ScanStart(new[] { documents }, delegate { });
                Pump(() => complete);
            }
            // A fresh Accumulators() call is used here. The final check through documents expects
            // it to return the same accumulator objects.
            using (var results = new FrmSmartScannerResults(settings.Accumulators(), new ImageList()))
            {
                results.Show();
                ListView list = All<ListView>(results).Single();
                Assert.Equal(2, list.VirtualListSize);
                // Clearing one of the two found files and pressing OK should leave one checked
                // file in the accumulator.
                list.Items[0].Checked = false;
                All<Button>(results).Single(b => b.Text == "OK").PerformClick();
            }
            Assert.Equal(1, documents.CheckedFilesCount);
        }
    }
}
