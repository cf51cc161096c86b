/*
 * Drives the local backup wizard control end to end. Each test fills pages through named child
 * controls and the button at position 2, then saves the set. Backups run in the runner process the
 * way a scheduled task starts them, and the tests check both the files and the order of control
 * events. The constructor builds a temp tree with two docs files, a .tmp file and c.txt, and hooks
 * every event into events, so the expected lists depend on the exact order of page changes and
 * clicks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxLocalBackupLib;
using LocalBackupLib;
using SOSLibrary.TaskSheduler;
using Xunit;

namespace Tests
{
    /// <summary>The LocalBackup control stand-in, driven through its pages and buttons as LocalBackupContainer drives it.</summary>
    public class LocalBackupTests
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly AxAxLocalBackup ax = new AxAxLocalBackup();
        /// <summary>
        /// Page changes go in as the enum value itself and other events as text, so the expected
        /// arrays mix both types.
        /// </summary>
        readonly List<object> events = new List<object>();

        public LocalBackupTests()
        {
            Write("docs/a.txt", "a");
            Write("docs/sub/b.txt", "b");
            Write("docs/x.tmp", "x");
            Write("c.txt", "c");
            ax.WizardPageChanged += (s, e) => events.Add(e.newPage);
            ax.WizardButtonStateChanged += (s, e) => events.Add("Button " + e.uPos);
            ax.DoShowSchedule += (s, e) => events.Add("DoShowSchedule " + e.pwcsFileName);
            ax.BackupStarted += (s, e) => events.Add("BackupStarted");
            ax.BackupFinished += (s, e) => events.Add("BackupFinished " + e.hResult);
            ax.RestoreFinished += (s, e) => events.Add("RestoreFinished " + e.bClose);
        }

        [Fact]
        public void IncrementalSetIsBackedUpFromTaskParametersAndRestored()
        {
            string file = NewSet();
            ax.ShowAddModifyFileExclusionFilters();
            // The *.tmp pattern keeps docs/x.tmp out of the set, which the restore check at the
            // end confirms.
            Find<TextBox>("txtExcludes").Text = "*.tmp";
            Next();
            ax.ShowMiscBackupSettings();
            Find<CheckBox>("chkCompress").Checked = true;
            Next();
            // The incremental choice made in NewSet reads back as 1 here, while a set loaded from
            // a template reads 2 in the other test.
            Assert.Equal(1, ax.GetIsIncremental());
            ax.SaveScheduledFileset();
            string a = Path.Combine(dir, "docs/a.txt"), b = Path.Combine(dir, "docs/sub/b.txt");
            // b's time is pinned to a fixed past moment before the first run so the rewrite below
            // can put the very same time back.
            File.SetLastWriteTimeUtc(b, new DateTime(2024, 1, 1));
            Run(file);
            Write("docs/a.txt", "a2");
            // Moving a's time a minute ahead makes it differ from the first run even if both
            // writes fall in the same clock tick.
            File.SetLastWriteTimeUtc(a, DateTime.UtcNow.AddMinutes(1));
            // b changes with its time kept: the incremental backup, which takes the files whose time changed, leaves it.
            Write("docs/sub/b.txt", "b2");
            File.SetLastWriteTimeUtc(b, new DateTime(2024, 1, 1));
            Run(file);

            // Restore takes two pages, the backup file and then the destination folder, and the
            // second Next finishes it.
            ax.ShowRestoreUI();
            Find<TextBox>("txtBackupFile").Text = file;
            Next();
            Find<TextBox>("txtRestoreFolder").Text = Path.Combine(dir, "out");
            Next();

            Assert.Equal("a2", File.ReadAllText(Path.Combine(dir, "out/docs/a.txt")));
            // b still reads "b" because the second run left b2 out, so the restore brings back the
            // copy from the first run.
            Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "out/docs/sub/b.txt")));
            Assert.Equal("c", File.ReadAllText(Path.Combine(dir, "out/c.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "out/docs/x.tmp")));
            string shown = "DoShowSchedule " + file;
            // The runner process cannot add to events, so the single BackupStarted/BackupFinished
            // pair comes from the control itself, not from the two Run calls.
            Assert.Equal(new object[] { _WizardPageEnum.BackupTypePage, _WizardPageEnum.BackupFilesetPage, "Button 2",
                _WizardPageEnum.BackupLocationPage, "Button 2", shown, _WizardPageEnum.BackupExcludesPage, shown,
                _WizardPageEnum.BackupSettingsPage, shown, "BackupStarted", "BackupFinished 0",
                _WizardPageEnum.RestoreLocationPage, "Button 2", _WizardPageEnum.RestoreDestinationPage, "Button 2", "RestoreFinished True" }, events);
        }

        [Fact]
        public void EditedSetTakesItsNewFileset()
        {
            string file = NewSet();
            ax.SaveScheduledFileset();
            Run(file);
            // A path with no saved set gives 0 from CreateBackupFromTemplate, and the saved set
            // gives 1 below.
            Assert.Equal(0, ax.CreateBackupFromTemplate(Path.Combine(dir, "none.qic")));

            Assert.Equal(1, ax.CreateBackupFromTemplate(file));
            Assert.Equal(2, ax.GetIsIncremental());
            // Button 2 already reads Finish, so one Next ends the edit, which raises the
            // DoShowSchedule seen in the last three events.
            Assert.Equal("Finish", Button(2).CaptionString);
            Find<TextBox>("txtFileset").Text = Path.Combine(dir, "c.txt");
            Next();
            ax.SaveScheduledFileset();

            Assert.Equal(new object[] { "DoShowSchedule " + file, "BackupStarted", "BackupFinished 0" }, events.Skip(events.Count - 3));
            // Loading the file again shows the edit was written: the folder list is empty and only
            // c.txt remains.
            Assert.Equal(1, ax.CreateBackupFromTemplate(file));
            Assert.Equal("", ax.GetFolderList());
            Assert.Equal(Path.Combine(dir, "c.txt"), ax.GetFilelist());
        }

        /// <summary>An incremental set of the docs folder and c.txt, up to the control's DoShowSchedule.</summary>
        string NewSet()
        {
            ax.ShowBackupUI();
            Find<RadioButton>("rdoIncremental").Checked = true;
            Next();
            // Entries are separated by Environment.NewLine; the docs folder entry covers docs/sub
            // as well.
            Find<TextBox>("txtFileset").Text = Path.Combine(dir, "docs") + Environment.NewLine + Path.Combine(dir, "c.txt");
            Next();
            Find<TextBox>("txtFolder").Text = Path.Combine(dir, "backups");
            Find<TextBox>("txtName").Text = "Docs";
            Next();
            // The path is built here, not read from the control, so it must match the folder and
            // the name given with a .qic extension.
            return Path.Combine(dir, "backups", "Docs.qic");
        }

        /// <summary>The backup runner as a scheduled task starts it.</summary>
        void Run(string file)
        {
            // BackupRunner is started directly with the arguments TaskService builds for a local
            // backup task named Docs.
            using (Process runner = Process.Start(new ProcessStartInfo(ax.BackupRunner, TaskService.GetParametersForLocalBackup("Docs", "default", file)) { UseShellExecute = false }))
            {
                runner.WaitForExit();
                Assert.Equal(0, runner.ExitCode);
            }
        }

        AxAxLocalBackup.WizardButton Button(int position)
        {
            // CurrentWizardButtons comes back as an object array; position 2 is the Next/Finish
            // button.
            return (AxAxLocalBackup.WizardButton)((object[])ax.CurrentWizardButtons)[position];
        }

        void Next()
        {
            Button(2).Click();
        }

        T Find<T>(string name) where T : Control
        {
            // Searches all nested children and takes the first match; an absent name throws
            // IndexOutOfRangeException instead of returning null.
            return (T)ax.Controls.Find(name, true)[0];
        }

        void Write(string name, string text)
        {
            // Creates the parent folders first, so nested names such as docs/sub/b.txt can be
            // written.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
            File.WriteAllText(Path.Combine(dir, name), text);
        }
    }
}
