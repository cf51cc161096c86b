// Stand-in for the LocalBackup ActiveX control (LocalBackupLib.AxLocalBackupClass) in its aximp
// wrapper AxLocalBackupLib.AxAxLocalBackup. AxHost hosts nothing under Mono, so this is a
// UserControl with the wrapper's members that LocalBackupContainer uses and pages of its own: the
// backup type, the folders and files, the location of the backup file, the exclusion filters and
// the misc settings; the backup file to restore and where to restore it. The host drives it through
// the buttons in CurrentWizardButtons and its events; AxLocalBackup.exe (BackupRunner) runs the
// backups of the sets it saves.
namespace AxLocalBackupLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using LocalBackupLib;
    using Stubs.LocalBackup;

    public class AxAxLocalBackup : UserControl, ISupportInitialize
    {
        public event _DAxLocalBackupEvents_DoShowScheduleEventHandler DoShowSchedule;
        public event EventHandler DoShowManageSchedule;
        public event EventHandler OnCancel;
        public event _DAxLocalBackupEvents_BackupStartedEventHandler BackupStarted;
        public event _DAxLocalBackupEvents_BackupFinishedEventHandler BackupFinished;
        public event _DAxLocalBackupEvents_RestoreStartedEventHandler RestoreStarted;
        public event _DAxLocalBackupEvents_RestoreFinishedEventHandler RestoreFinished;
        public event _DAxLocalBackupEvents_ConfirmDialogEventHandler ConfirmDialog;
        public event _DAxLocalBackupEvents_WizardPageChangedEventHandler WizardPageChanged;
        public event _DAxLocalBackupEvents_WizardPageControlChangedEventHandler WizardPageControlChanged;
        public event _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler WizardButtonStateChanged;

        static readonly Dictionary<_WizardPageEnum, _WizardPageEnum> Previous = new Dictionary<_WizardPageEnum, _WizardPageEnum>
        {
            { _WizardPageEnum.BackupFilesetPage, _WizardPageEnum.BackupTypePage },
            { _WizardPageEnum.BackupLocationPage, _WizardPageEnum.BackupFilesetPage },
            { _WizardPageEnum.RestoreDestinationPage, _WizardPageEnum.RestoreLocationPage },
        };
        readonly WizardButton[] buttons;
        readonly Dictionary<_WizardPageEnum, Control> pages = new Dictionary<_WizardPageEnum, Control>();
        readonly RadioButton rdoFull, rdoIncremental, rdoManage;
        readonly TextBox txtFileset, txtFolder, txtName, txtExcludes, txtBackupFile, txtRestoreFolder;
        readonly CheckBox chkCompress;
        _WizardPageEnum page;
        /// <summary>The backup file of the set CreateBackupFromTemplate loaded, null for a new set.</summary>
        string template;
        bool templateHasBackup;
        /// <summary>What a dialog page showed when it opened, put back by its Cancel.</summary>
        string excludesShown;
        bool compressShown;

        public AxAxLocalBackup()
        {
            buttons = new[] { new WizardButton("Cancel", CancelClick), new WizardButton("<< Back", BackClick), new WizardButton("Next >>", NextClick) };
            rdoFull = Radio("rdoFull", "Full backup: all the files each time", _WizardControlEnum.ControlRadioFullBackup);
            rdoIncremental = Radio("rdoIncremental", "Incremental backup: the files changed since the last backup", _WizardControlEnum.ControlRadioIncBackup);
            rdoManage = Radio("rdoManage", "Manage scheduled backups", _WizardControlEnum.ControlRadioManageSchedules);
            Page(_WizardPageEnum.BackupTypePage, rdoFull, rdoIncremental, rdoManage);
            txtFileset = Box("txtFileset", true);
            Page(_WizardPageEnum.BackupFilesetPage, Label("Folders and files to back up, one a line:"), txtFileset,
                Browse("Add folder...", txtFileset, true), Browse("Add files...", txtFileset, false));
            txtFolder = Box("txtFolder", false);
            txtName = Box("txtName", false);
            Page(_WizardPageEnum.BackupLocationPage, Label("Folder of the backup file:"), txtFolder, Browse("Browse...", txtFolder, true),
                Label("Name of the backup:"), txtName);
            txtExcludes = Box("txtExcludes", false);
            Page(_WizardPageEnum.BackupExcludesPage, Label("Leave out the files named (wildcards, ';' between them):"), txtExcludes);
            chkCompress = new CheckBox { Name = "chkCompress", Text = "Compress the backup file", AutoSize = true };
            Page(_WizardPageEnum.BackupSettingsPage, chkCompress);
            txtBackupFile = Box("txtBackupFile", false);
            Page(_WizardPageEnum.RestoreLocationPage, Label("Backup file to restore:"), txtBackupFile, Browse("Browse...", txtBackupFile, false));
            txtRestoreFolder = Box("txtRestoreFolder", false);
            Page(_WizardPageEnum.RestoreDestinationPage, Label("Restore the files into the folder:"), txtRestoreFolder, Browse("Browse...", txtRestoreFolder, true));
        }

        /// <summary>The designer's saved state of the ActiveX control; nothing here reads it.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>Right-to-left as a bool, as the AxHost wrapper has it.</summary>
        public new bool RightToLeft
        {
            get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
            set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
        }

        /// <summary>The program that runs a saved set's backup: "task" "mode" "file".</summary>
        public string BackupRunner
        {
            get { return typeof(AxAxLocalBackup).Assembly.Location; }
        }

        /// <summary>Cancel, Back and Next, as WizardButton objects.</summary>
        public object CurrentWizardButtons
        {
            get { return buttons; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>A new backup set, from the backup type page.</summary>
        public void ShowBackupUI()
        {
            NewSet(string.Empty, true);
        }

        /// <summary>A new backup set for the schedule of that name, from the backup type page.</summary>
        public void ShowManagedBackupUI(string pwcsName)
        {
            NewSet(pwcsName, false);
        }

        /// <summary>Loads the set of a backup file to edit its folders and files; 0 when it can't be read.</summary>
        public int CreateBackupFromTemplate(string pwcsFileName)
        {
            BackupSet set;
            try
            {
                set = BackupSet.Load(pwcsFileName);
            }
            catch (Exception)
            {
                return 0;
            }
            template = pwcsFileName;
            templateHasBackup = set.HasBackup;
            (set.Incremental ? rdoIncremental : rdoFull).Checked = true;
            txtFileset.Text = string.Join(Environment.NewLine, set.Folders.Split('|').Concat(set.Files.Split('|')).Where(p => p.Length > 0));
            txtName.Text = set.Name;
            txtExcludes.Text = set.Excludes;
            chkCompress.Checked = set.Compress;
            ShowPage(_WizardPageEnum.BackupFilesetPage);
            return 1;
        }

        /// <summary>Back to the control's last page before the host's schedule.</summary>
        public void ShowAfterScheduleSettingUI(int bRunNow)
        {
            ShowPage(_WizardPageEnum.BackupLocationPage);
        }

        public void ShowAddModifyFileExclusionFilters()
        {
            excludesShown = txtExcludes.Text;
            ShowPage(_WizardPageEnum.BackupExcludesPage);
        }

        public void ShowMiscBackupSettings()
        {
            compressShown = chkCompress.Checked;
            ShowPage(_WizardPageEnum.BackupSettingsPage);
        }

        /// <summary>Saves the set into its backup file (after what an edited set's file holds).</summary>
        public void SaveScheduledFileset()
        {
            string file = BackupFile;
            if (BackupStarted != null)
                BackupStarted(this, new _DAxLocalBackupEvents_BackupStartedEvent(file));
            int result = 0;
            string description = string.Empty;
            try
            {
                new BackupSet { Name = txtName.Text, Incremental = rdoIncremental.Checked, Compress = chkCompress.Checked, Folders = GetFolderList(), Files = GetFilelist(), Excludes = txtExcludes.Text }
                    .Save(file, template != null);
            }
            catch (Exception ex)
            {
                result = ex.HResult;
                description = ex.Message;
            }
            if (BackupFinished != null)
                BackupFinished(this, new _DAxLocalBackupEvents_BackupFinishedEvent(result, description, true));
        }

        /// <summary>Drops the set being made or edited.</summary>
        public void Cancel()
        {
            template = null;
            if (OnCancel != null)
                OnCancel(this, EventArgs.Empty);
        }

        public void ShowRestoreUI()
        {
            ShowRestoreFileUI(string.Empty);
        }

        public void ShowRestoreFileUI(string pwcsFileName)
        {
            txtBackupFile.Text = pwcsFileName;
            txtRestoreFolder.Text = string.Empty;
            ShowPage(_WizardPageEnum.RestoreLocationPage);
        }

        /// <summary>The folders of the file set, '|' separated.</summary>
        public string GetFolderList()
        {
            return string.Join("|", Fileset.Where(Directory.Exists));
        }

        /// <summary>The files of the file set, '|' separated.</summary>
        public string GetFilelist()
        {
            return string.Join("|", Fileset.Where(p => !Directory.Exists(p)));
        }

        /// <summary>0 for a full backup, 1 for a new incremental one, 2 for one that adds to its earlier backups.</summary>
        public int GetIsIncremental()
        {
            return !rdoIncremental.Checked ? 0 : template != null && templateHasBackup ? 2 : 1;
        }

        public string GetBackupName()
        {
            return txtName.Text;
        }

        IEnumerable<string> Fileset
        {
            get { return txtFileset.Lines.Select(l => l.Trim()).Where(l => l.Length > 0); }
        }

        string BackupFile
        {
            get { return template ?? Path.Combine(txtFolder.Text.Trim(), txtName.Text.Trim() + ".qic"); }
        }

        void NewSet(string name, bool allowManage)
        {
            template = null;
            rdoFull.Checked = true;
            rdoManage.Visible = allowManage;
            txtFileset.Text = txtExcludes.Text = string.Empty;
            txtFolder.Text = DorbeVex.Common.AppSettings.DefaultLocalBackupFolder;
            txtName.Text = name;
            chkCompress.Checked = false;
            ShowPage(_WizardPageEnum.BackupTypePage);
        }

        void NextClick()
        {
            if (!buttons[2].Enable)
                return;
            switch (page)
            {
                case _WizardPageEnum.BackupTypePage:
                    if (rdoManage.Checked)
                    {
                        if (DoShowManageSchedule != null)
                            DoShowManageSchedule(this, EventArgs.Empty);
                    }
                    else
                        ShowPage(_WizardPageEnum.BackupFilesetPage);
                    break;
                case _WizardPageEnum.BackupFilesetPage when template == null:
                    ShowPage(_WizardPageEnum.BackupLocationPage);
                    break;
                case _WizardPageEnum.RestoreLocationPage:
                    ShowPage(_WizardPageEnum.RestoreDestinationPage);
                    break;
                case _WizardPageEnum.RestoreDestinationPage:
                    Restore();
                    break;
                default:
                    if (DoShowSchedule != null)
                        DoShowSchedule(this, new _DAxLocalBackupEvents_DoShowScheduleEvent(BackupFile));
                    break;
            }
        }

        /// <summary>The host itself handles Back on the first pages and on an edited set's file set.</summary>
        void BackClick()
        {
            _WizardPageEnum previous;
            if (Previous.TryGetValue(page, out previous))
                ShowPage(previous);
        }

        /// <summary>Closes a dialog page unsaved, back to the host's summary (the host clicks Cancel only there).</summary>
        void CancelClick()
        {
            if (page == _WizardPageEnum.BackupExcludesPage)
                txtExcludes.Text = excludesShown;
            else if (page == _WizardPageEnum.BackupSettingsPage)
                chkCompress.Checked = compressShown;
            else
                return;
            if (DoShowSchedule != null)
                DoShowSchedule(this, new _DAxLocalBackupEvents_DoShowScheduleEvent(BackupFile));
        }

        void Restore()
        {
            string file = txtBackupFile.Text;
            if (RestoreStarted != null)
                RestoreStarted(this, new _DAxLocalBackupEvents_RestoreStartedEvent(file));
            int result = 0;
            string description = string.Empty;
            try
            {
                BackupSet.Restore(file, txtRestoreFolder.Text.Trim());
            }
            catch (Exception ex)
            {
                result = ex.HResult;
                description = ex.Message;
                MessageBox.Show(this, description, "Restore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (RestoreFinished != null)
                RestoreFinished(this, new _DAxLocalBackupEvents_RestoreFinishedEvent(result, description, result == 0));
        }

        /// <summary>Shows the page, its Next button as its content allows, and tells the host.</summary>
        void ShowPage(_WizardPageEnum newPage)
        {
            _WizardPageEnum oldPage = page;
            page = newPage;
            foreach (KeyValuePair<_WizardPageEnum, Control> p in pages)
                p.Value.Visible = p.Key == page;
            UpdateNext(false);
            if (WizardPageChanged != null)
                WizardPageChanged(this, new _DAxLocalBackupEvents_WizardPageChangedEvent(oldPage, newPage));
        }

        /// <summary>Next is enabled when the page has what it asks for; "Finish" and "Save" end the control's part.</summary>
        void UpdateNext(bool raise)
        {
            WizardButton next = buttons[2];
            bool enable = page == _WizardPageEnum.BackupFilesetPage ? Fileset.Any()
                : page == _WizardPageEnum.BackupLocationPage ? txtFolder.Text.Trim().Length > 0 && txtName.Text.Trim().Length > 0
                : page == _WizardPageEnum.RestoreLocationPage ? File.Exists(txtBackupFile.Text)
                : page == _WizardPageEnum.RestoreDestinationPage ? txtRestoreFolder.Text.Trim().Length > 0
                : true;
            string caption = page == _WizardPageEnum.BackupExcludesPage || page == _WizardPageEnum.BackupSettingsPage ? "Save"
                : page == _WizardPageEnum.RestoreDestinationPage || (page == _WizardPageEnum.BackupFilesetPage && template != null) ? "Finish"
                : "Next >>";
            if (enable == next.Enable && caption == next.CaptionString)
                return;
            next.Enable = enable;
            next.CaptionString = caption;
            if (raise && WizardButtonStateChanged != null)
                WizardButtonStateChanged(this, new _DAxLocalBackupEvents_WizardButtonStateChangedEvent(2));
        }

        void Page(_WizardPageEnum id, params Control[] controls)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Visible = false, Padding = new Padding(8) };
            panel.Controls.AddRange(controls);
            pages[id] = panel;
            Controls.Add(panel);
        }

        RadioButton Radio(string name, string text, _WizardControlEnum ctrl)
        {
            RadioButton radio = new RadioButton { Name = name, Text = text, AutoSize = true };
            radio.Enter += delegate { RaiseControlChanged(ctrl); };
            radio.Leave += delegate { RaiseControlChanged(_WizardControlEnum.ControlNone); };
            return radio;
        }

        void RaiseControlChanged(_WizardControlEnum ctrl)
        {
            if (WizardPageControlChanged != null)
                WizardPageControlChanged(this, new _DAxLocalBackupEvents_WizardPageControlChangedEvent(ctrl));
        }

        TextBox Box(string name, bool lines)
        {
            TextBox box = new TextBox { Name = name, Width = 420, Multiline = lines, Height = lines ? 140 : 20, ScrollBars = lines ? ScrollBars.Vertical : ScrollBars.None };
            box.TextChanged += delegate { UpdateNext(true); };
            return box;
        }

        static Label Label(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 8, 3, 0) };
        }

        /// <summary>A button that puts a chosen folder, or chosen files, into the box (a line each in a box of lines).</summary>
        Button Browse(string text, TextBox box, bool folder)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += delegate
            {
                string[] chosen = null;
                if (folder)
                    using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                        chosen = dialog.ShowDialog(this) == DialogResult.OK ? new[] { dialog.SelectedPath } : null;
                else
                    using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = box.Multiline })
                        chosen = dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileNames : null;
                if (chosen != null)
                    box.Text = box.Multiline ? string.Join(Environment.NewLine, box.Lines.Concat(chosen).Where(l => l.Trim().Length > 0)) : chosen[0];
            };
            return button;
        }

        /// <summary>A button of the control's wizard, read and clicked late-bound by the host.</summary>
        public class WizardButton
        {
            readonly Action click;

            internal WizardButton(string caption, Action click)
            {
                CaptionString = caption;
                Enable = true;
                this.click = click;
            }

            /// <summary>The control's buttons are all always shown.</summary>
            public bool Visible
            {
                get { return true; }
            }

            public bool Enable { get; internal set; }

            public string CaptionString { get; internal set; }

            public void Click()
            {
                click();
            }
        }
    }
}
