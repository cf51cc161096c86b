/*
 * Base page for the last step of backup wizards. It shows an RTF summary carrying the selection's
 * size, a list of the protected items with their sizes, three choices for after Finish, and a
 * run-now box. A subclass calls FillFinishStep to fill the list and start a pool Task that
 * measures each item through the ProtectManager's IDataProvider, then UpdateDetails to render the
 * text and start the 300 ms timer. Each tick runs on the UI thread and, once the task is done,
 * writes the row sizes, sets TotalSize (re-rendering the summary) and raises FinishCalculate.
 * SetDetailsFormat must come before UpdateDetails, or the summary stays empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI;
using CyveTix.Recovery;
using SOSLibrary.TreeView;

namespace CyveTix
{
    /// <summary>
    /// The last page of a backup wizard: the summary (its {$SIZE} filled with the size of the
    /// selection), the list of the protected folders and files, what to do after Finish and
    /// whether to back up now. FillFinishStep counts the sizes on a pool thread; once
    /// UpdateDetails has started timerUpdateDetails, it shows them when the count is done and
    /// raises FinishCalculate.
    /// </summary>
    public class WizardSummary : BaseWizardStep
    {
        /// <summary>
        /// Raised on the UI thread, once per timer run, after the row sizes and TotalSize are set.
        /// </summary>
        public event EventHandler FinishCalculate;

        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and may touch the controls. It is owned
        /// by components and is disposed with the page.
        /// </summary>
        public Timer timerUpdateDetails;
        protected InfoBox lblDetails;
        protected ColumnHeader columnHeaderPath;
        protected ColumnHeader columnHeaderSize;
        protected ColumnHeader columnHeaderType;
        protected ColumnHeader columnDateModified;
        protected ListView lvwProtectList;
        protected PictureBox pctBackground;
        protected PictureRadioButton rdoWizard;
        protected PictureRadioButton rdoClassic;
        protected PictureRadioButton rdoCloseSos;
        protected PictureCheckBox chkRunNow;
        protected Panel pnlControls;
        private IContainer components = new Container();
        /// <summary>
        /// Empty until SetDetailsFormat, so ShowDetails renders nothing before then.
        /// </summary>
        private string detailsFormat = string.Empty;
        private long totalSize;
        /// <summary>
        /// One size per entry of the paths list, in the same order as the list rows. Null until
        /// FillFinishStep has run.
        /// </summary>
        private Task<long[]> count;

        public WizardSummary()
        {
            timerUpdateDetails = new Timer(components) { Interval = 300 };
            timerUpdateDetails.Tick += timerUpdateDetails_Tick;
            lblDetails = new InfoBox { Location = new Point(0, 0), Size = new Size(527, 80), Name = "lblDetails" };
            columnHeaderPath = new ColumnHeader { Text = "Path", Width = 250 };
            columnHeaderSize = new ColumnHeader { Text = "Size", Width = 80 };
            columnHeaderType = new ColumnHeader { Text = "Type", Width = 90 };
            columnDateModified = new ColumnHeader { Text = "Date modified", Width = 100 };
            lvwProtectList = new ListView { Location = new Point(0, 85), Size = new Size(527, 150), View = View.Details, FullRowSelect = true, Name = "lvwProtectList" };
            lvwProtectList.Columns.AddRange(new[] { columnHeaderPath, columnHeaderSize, columnHeaderType, columnDateModified });
            rdoCloseSos = new PictureRadioButton { Location = new Point(0, 0), Size = new Size(300, 20), Text = "Close " + Settings.Application.ApplicationName, Name = "rdoCloseSos" };
            // SecondRadioText is virtual and read in this base constructor, so an override runs
            // before the subclass constructor body. The override must not rely on fields that the
            // subclass sets there.
            rdoClassic = new PictureRadioButton { Location = new Point(0, 22), Size = new Size(300, 20), Text = SecondRadioText, Name = "rdoClassic" };
            rdoWizard = new PictureRadioButton { Location = new Point(0, 44), Size = new Size(300, 20), Text = "Go to the home page", Checked = true, Name = "rdoWizard" };
            pnlControls = new Panel { Location = new Point(0, 240), Size = new Size(310, 66), Name = "pnlControls" };
            pnlControls.Controls.AddRange(new Control[] { rdoCloseSos, rdoClassic, rdoWizard });
            chkRunNow = new PictureCheckBox { Location = new Point(0, 310), Size = new Size(300, 20), Text = "Back up now", Checked = true, Name = "chkRunNow" };
            pctBackground = new PictureBox { Dock = DockStyle.Fill, Name = "pctBackground" };
            pctBackground.Controls.AddRange(new Control[] { lblDetails, lvwProtectList, pnlControls, chkRunNow });
            Controls.Add(pctBackground);
            Size = new Size(527, 335);
        }

        /// <summary>
        /// Radio 0 closes the application, 1 is the subclass's second choice, 2 goes home.
        /// </summary>
        protected int SelectedRadio
        {
            // Returns -1 when no radio is checked. The setter accepts only 0 to 2 and throws
            // NotSupportedException otherwise, so writing back a -1 fails.
            get { return rdoCloseSos.Checked ? 0 : rdoClassic.Checked ? 1 : rdoWizard.Checked ? 2 : -1; }
            set
            {
                switch (value)
                {
                    case 0: rdoCloseSos.Checked = true; break;
                    case 1: rdoClassic.Checked = true; break;
                    case 2: rdoWizard.Checked = true; break;
                    default: throw new NotSupportedException();
                }
            }
        }

        protected virtual string SecondRadioText
        {
            get { return string.Empty; }
        }

        public bool RunBackupNow
        {
            get { return chkRunNow.Checked; }
        }

        /// <summary>
        /// False when there is nothing else to run (no schedule): the backup then runs now.
        /// </summary>
        public bool AllowNotRunNow
        {
            set
            {
                chkRunNow.Enabled = value;
                // Passing false forces the backup to run now. Passing true only re-enables the box
                // and leaves its checked state as it was.
                if (!value)
                    chkRunNow.Checked = true;
            }
        }

        public long TotalSize
        {
            set
            {
                totalSize = value;
                OnChangeTotalSize(value);
            }
        }

        protected virtual void OnChangeTotalSize(long totalSize)
        {
            // Subclasses can override this to render differently. The base version re-renders the
            // summary with the new size.
            ShowDetails();
        }

        /// <summary>
        /// The summary in RTF; {$SIZE} stands for the size of the selection.
        /// </summary>
        public void SetDetailsFormat(string rtf)
        {
            detailsFormat = rtf;
        }

        public void UpdateDetails()
        {
            ShowDetails();
            // Renders at once with the current totalSize, which is 0 before any count, then polls
            // until the count finishes.
            timerUpdateDetails.Start();
        }

        private void ShowDetails()
        {
            // Every {$SIZE} is replaced. For example, "Total: {$SIZE}" with a totalSize of 0
            // renders 0 through ToSizeString until the count completes.
            lblDetails.Rtf = detailsFormat.Replace("{$SIZE}", totalSize.ToSizeString());
        }

        /// <summary>
        /// Lists the protected folders and files and starts counting their sizes.
        /// </summary>
        protected void FillFinishStep(ProtectManager protectManager)
        {
            // The paths list runs parallel to the rows: folders first, then files. The timer
            // writes sizes back by index, so both must be added in the same order.
            lvwProtectList.Items.Clear();
            var paths = new List<string>();
            foreach (string dir in protectManager.ProtectedDirs)
                Add(paths, dir, "Folder", Directory.GetLastWriteTime(dir));
            foreach (string file in protectManager.ProtectedFiles)
                Add(paths, file, FilesTypes.GetFileTypeDescription(Path.GetExtension(file)), File.GetLastWriteTime(file));
            // The task captures only the provider and the paths list, not protectManager.
            IDataProvider provider = protectManager.DataProvider;
            // Directory.Exists runs on the pool thread against the local file system, while the
            // sizes come from the provider. An exception from the provider surfaces when the tick
            // reads count.Result. Calling this again replaces count; the earlier task's result is
            // never read.
            count = Task.Run(() => paths.Select(p => Directory.Exists(p) ? DirSize(provider, p) : provider.GetSize(p)).ToArray());
        }

        private void Add(List<string> paths, string path, string type, DateTime modified)
        {
            paths.Add(path);
            lvwProtectList.Items.Add(new ListViewItem(new[] { path, string.Empty, type, modified.ToString("g") }));
        }

        private static long DirSize(IDataProvider provider, string dir)
        {
            // Sums the files directly in dir, then recurses into each subfolder. Example: two
            // files of 10 and 20 bytes plus a subfolder holding 5 bytes gives 35.
            return provider.GetFiles(dir).Sum(f => provider.GetSize(f)) + provider.GetDirs(dir).Sum(d => DirSize(provider, d));
        }

        private void timerUpdateDetails_Tick(object sender, EventArgs e)
        {
            // Keeps polling while the task runs. If FillFinishStep was never called, count is null
            // and the page completes at once with no sizes and a total of 0.
            if (count != null && !count.IsCompleted)
                return;
            timerUpdateDetails.Stop();
            long[] sizes = count == null ? new long[0] : count.Result;
            // Bounded by both lengths, so a list changed since the count started neither overruns
            // nor throws here.
            for (int i = 0; i < sizes.Length && i < lvwProtectList.Items.Count; i++)
                lvwProtectList.Items[i].SubItems[1].Text = sizes[i].ToSizeString();
            // Goes through the TotalSize setter, so the summary is re-rendered with the final sum.
            TotalSize = sizes.Sum();
            if (FinishCalculate != null)
                FinishCalculate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lets the picture or the page behind show through the step.
        /// </summary>
        public void SetTransparent()
        {
            // lblDetails and lvwProtectList are not made transparent and keep their own
            // backgrounds.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            BackColor = Color.Transparent;
            foreach (Control control in new Control[] { pctBackground, pnlControls, rdoCloseSos, rdoClassic, rdoWizard, chkRunNow })
                control.BackColor = Color.Transparent;
        }

        public void SetBackgroundImage(Image image)
        {
            pctBackground.Image = image;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes timerUpdateDetails.
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
