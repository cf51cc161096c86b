/*
 * These tests drive LocalBackupContainer as its window would: they load a flow, fill named
 * controls through Set and call Next. Every page change and Exit is recorded so the tests can
 * check the page path and how many flows finished. Each test object gets a fresh temporary folder
 * holding its source files, backups and task folder, so tasks made in one test are not seen in
 * another. Message boxes raised by Next are answered through NextAnswering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxLocalBackupLib;
using DorbeVex.Integration.Scheduler;
using LocalBackup;
using LocalBackupLib;
using SOSLibrary.TaskSheduler;
using Xunit;

namespace Tests
{
    /// <summary>The local backup wizard's container, driven as its window drives it, over the LocalBackup control stand-in.</summary>
    public class LocalBackupWizardTests
    {
        /// <summary>
        /// A new GUID folder per test object, because xUnit builds a new object for each test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly LocalBackupContainer container = new LocalBackupContainer();
        /// <summary>
        /// Page IDs in the order WizardPageChanged reported them.
        /// </summary>
        readonly List<WizardPages> pages = new List<WizardPages>();
        /// <summary>
        /// Counts Exit events; each finished flow adds one.
        /// </summary>
        int exits;

        public LocalBackupWizardTests()
        {
            TaskScheduler.TaskFolder.Path = Path.Combine(dir, "tasks");
            // A nested folder plus a loose file, so a restore must rebuild both the subfolder and
            // the top level.
            Directory.CreateDirectory(Path.Combine(dir, "docs/sub"));
            File.WriteAllText(Path.Combine(dir, "docs/sub/a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "c.txt"), "c");
            container.WizardPageChanged += (s, e) => pages.Add(e.NewPageId);
            container.Exit += delegate { exits++; };
        }

        /// <summary>
        /// Three quoted parts give the second and third, two give both, and a bare path gets mode
        /// "default".
        /// </summary>
        [Theory]
        [InlineData("\"Docs\" \"default\" \"/b/docs.qic\"", "default", "/b/docs.qic")]
        [InlineData("\"inc\" \"/b/docs.qic\"", "inc", "/b/docs.qic")]
        [InlineData("/b/docs.qic", "default", "/b/docs.qic")]
        public void SchedulerArgumentsGiveModeAndFile(string parameters, string mode, string file)
        {
            string parsedMode, parsedFile;
            LocalBackupContainer.ParseSchedulerArguments(parameters, out parsedMode, out parsedFile);
            Assert.Equal(new[] { mode, file }, new[] { parsedMode, parsedFile });
        }

        [Theory]
        [InlineData(_WizardPageEnum.BackupSsettingsPage, WizardPages.BackupSettingsPage)]
        [InlineData(_WizardPageEnum.BackupScheduletPage, WizardPages.BackupSchedulePage)]
        [InlineData(_WizardPageEnum.RestoreDestinationPage, WizardPages.RestoreDestinationPage)]
        [InlineData(_WizardPageEnum.NothingPage, WizardPages.NothingPage)]
        [InlineData((_WizardPageEnum)99, WizardPages.Undefined)]
        public void ControlPagesMapToWizardPages(_WizardPageEnum page, WizardPages expected)
        {
            Assert.Equal(expected, new WizardPageChangedEventArgs(new _DAxLocalBackupEvents_WizardPageChangedEvent(0, page)).NewPageId);
        }

        [Fact]
        public void NewScheduledBackupRunsNowAndRestores()
        {
            // Leaves the container on the schedule page with the default schedule, which the
            // summary then calls daily.
            string file = ToSchedule();
            container.Next();
            Assert.Contains("created on a daily at", Find<RichTextBox>(null).Text);
            // Finishes the flow: one Exit and a saved Daily task named after the backup.
            container.Next();
            Assert.Equal("BackupTypePage BackupFilesetPage BackupLocationPage BackupSchedulePage SummaryPage", string.Join(" ", pages));
            Assert.Equal(1, exits);
            Task task = TaskService.GetTasksLocalBackup()[0];
            Assert.Equal("Docs", task.Name);
            Assert.Equal(Frequency.Daily, task.Triggers[0].Frequency);
            // With run-now left on, the backup runs in the background; the test polls up to 10
            // seconds until the set records a backup.
            for (int i = 0; i < 100 && !Backed(file); i++)
                Thread.Sleep(100);
            Thread.Sleep(300);

            pages.Clear();
            // Pages recorded from here on belong to the restore flow alone.
            container.LoadRestoreUI();
            Set("txtBackupFile", file);
            container.Next();
            Set("txtRestoreFolder", Path.Combine(dir, "out"));
            container.Next();
            Assert.Equal("RestoreLocationPage RestoreDestinationPage", string.Join(" ", pages));
            Assert.Equal(2, exits);
            // Restoring into out rebuilds the layout relative to the backed-up items:
            // docs/sub/a.txt and c.txt.
            Assert.Equal("a", File.ReadAllText(Path.Combine(dir, "out/docs/sub/a.txt")));
            Assert.Equal("c", File.ReadAllText(Path.Combine(dir, "out/c.txt")));
        }

        [Fact]
        public void ScheduleNameMustBeValidAndNewOrReplaced()
        {
            // A task named "Docs" already exists, so the new schedule collides with it.
            TaskService.SaveTaskLocalBackup(new TaskTimeHourly(1), "Docs", "runner", "default", "/b/other.qic");
            ToSchedule();
            // An empty name is refused with a length message; OK leaves the wizard where it is.
            Set("txtScheduleName", "");
            Assert.Contains("at least 2 characters", NextAnswering("OK"));
            Set("txtScheduleName", "Docs");
            // The existing name triggers a message quoting it; Cancel keeps the schedule page.
            Assert.Contains("\"Docs\"", NextAnswering("Cancel"));
            Assert.Equal(WizardPages.BackupSchedulePage, pages.Last());
            // OK on the same message replaces the old task and moves on to the summary.
            NextAnswering("OK");
            Assert.Equal(WizardPages.SummaryPage, pages.Last());
        }

        [Fact]
        public void EditsChangeTheTasksTriggerAndFileSet()
        {
            string file = ToSchedule();
            container.Next();
            // Unchecked so no background backup runs while the schedule and file set are being
            // edited.
            Find<CheckBox>("chkRunNow").Checked = false;
            container.Next();
            pages.Clear();

            // The edit flows start on EditScedulePage and BackupFilesetPage; Next saves and ends
            // each one.
            container.LoadEditSchedule(TaskService.GetTasksLocalBackup()[0]);
            Find<BaseSheduleEdit>(null).Value = new TaskTimeWeekly(DateTime.Today.AddHours(9), 2);
            container.Next();
            container.LoadEditBackupSet(TaskService.GetTasksLocalBackup()[0], file);
            Set("txtFileset", Path.Combine(dir, "c.txt"));
            // Saving the changed file set shows a message that is answered OK; only its presence
            // is checked.
            Assert.NotNull(NextAnswering("OK"));

            Assert.Equal("EditScedulePage BackupFilesetPage", string.Join(" ", pages));
            // One Exit from the creation and one from each edit.
            Assert.Equal(3, exits);
            // Single fails if editing added a task instead of changing the one there.
            Task task = TaskService.GetTasksLocalBackup().Cast<Task>().Single();
            Assert.Equal(Frequency.Weekly, task.Triggers[0].Frequency);
            Stubs.LocalBackup.BackupSet set = Stubs.LocalBackup.BackupSet.Load(file);
            // With only c.txt left, the set keeps no folders (empty string) and one file.
            Assert.Equal(new[] { "", Path.Combine(dir, "c.txt") }, new[] { set.Folders, set.Files });
        }

        /// <summary>A new backup of the docs folder and c.txt, up to its schedule page.</summary>
        string ToSchedule()
        {
            // Passes through the type, file set and location pages; BackupTypePage needs no input.
            container.LoadBackupUI();
            container.Next();
            // File set entries are separated by line ends: here the docs folder and c.txt.
            Set("txtFileset", Path.Combine(dir, "docs") + Environment.NewLine + Path.Combine(dir, "c.txt"));
            container.Next();
            Set("txtFolder", Path.Combine(dir, "backups"));
            Set("txtName", "Docs");
            container.Next();
            // The backup file is the chosen folder plus the set name with ".qic".
            return Path.Combine(dir, "backups", "Docs.qic");
        }

        /// <summary>Next, answering the message box it shows; its message (null when none shows).</summary>
        string NextAnswering(string press)
        {
            // Stays null when Next shows no message box.
            string message = null;
            // DialogResult.None is only the value the callback must return, because Next itself
            // returns nothing.
            MessageBoxDriver.Answer(() => { container.Next(); return DialogResult.None; }, press, box => message = MessageBoxDriver.Message(box));
            return message;
        }

        static bool Backed(string file)
        {
            // False while the file is missing or cannot be loaded yet, for example while it is
            // still being written.
            try { return Stubs.LocalBackup.BackupSet.Load(file).HasBackup; }
            catch (Exception) { return false; }
        }

        void Set(string name, string text)
        {
            Find<Control>(name).Text = text;
        }

        /// <summary>The first control of the type (and name) under the container, shown or not.</summary>
        T Find<T>(string name) where T : Control
        {
            // Declared null first so the lambda can call itself on each child.
            Func<Control, IEnumerable<Control>> all = null;
            // Lists each control before its children, depth first, so First finds the outermost
            // match in Controls order.
            all = parent => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
            // A null name matches any control of the type; First throws when nothing matches.
            return all(container).OfType<T>().First(c => name == null || c.Name == name);
        }
    }
}
