/*
 * Runs a file scan in a dialog with four fixed filters (Documents, Images, Music, Videos), shows
 * per-filter and total file counts and sizes, and returns the chosen paths through FoundFiles. The
 * constructor takes the ScanSettings, and Load builds the shared ImageList and calls RunScan.
 * RunScan replaces the scanner, starts it on the enabled accumulators and syncs the checkboxes to
 * them. The scanner reports progress through RefreshFilesSize and raises ScanStarted and
 * ScanComplete, which toggle the buttons, the scanning label and the total. An accumulator's Name
 * links it to its checkbox and size control, and each checkbox keeps its accumulator in Tag.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.Data.Repositories;
using DorbeVex.Library.FileSystem.SmartScanner;
using DorbeVex.Common.Logging;

namespace CyveTix.SmartScanner
{
    public partial class FrmSmartScanner : Form
    {
        #region Fields (6)

        /// <summary>
        /// Accept saves the current settings here, and modifying settings loads the saved copy as
        /// the base for a new scan.
        /// </summary>
        private readonly ScanSettingsRepository repo = new ScanSettingsRepository();
        /// <summary>
        /// Null until Load calls RunScan, and FoundFiles and the button handlers read it without a
        /// null check, so they need Load to have run first.
        /// </summary>
        private DorbeVex.Library.FileSystem.SmartScanner.SmartScanner smartScanner;
        /// <summary>
        /// Filter icons keyed by filter name, built in Load and handed to the results and settings
        /// dialogs.
        /// </summary>
        private ImageList images;
        /// <summary>
        /// Replaced by the reloaded settings when the settings dialog returns OK.
        /// </summary>
        private ScanSettings scanSettings;
        private ToolTip tooltip;
        private ILog log;

        #endregion Fields 

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmSmartScanner" /> class.
        /// </summary>
        /// <param name="scanSettings">The scan settings that will be used for the scanning.</param>
        public FrmSmartScanner(ScanSettings scanSettings)
        {
            Guard.AgainstNull(scanSettings, "scanSettings");
            this.scanSettings = scanSettings;

            // Must run before SetView below, which assigns images and colors to the controls
            // created here.
            InitializeComponent();
            // Logger for the scanner type; only FoundFiles writes to it.
            log = LogManager.GetLog<DorbeVex.Library.FileSystem.SmartScanner.SmartScanner>();
            tooltip = new ToolTip();

            this.lblFilterNameDoc.Text = "Documents";
            this.lblFilterNameImg.Text = "Images";
            this.lblFilterNameMusic.Text = "Music";
            this.lblFilterNameVideo.Text = "Videos";
            // The description is a resource format string with the application caption filled in.
            this.lblDescription.Text = String.Format(Resources.SmartScanner_Description, AppSettings.ApplicationCaption);
            SetView();
        }

        #endregion Constructors 

        #region Properties (1)

        /// <summary>
        /// Gets the selected files.
        /// </summary>
        public StringCollection FoundFiles
        {
            get
            {
                // No files are reported while a scan is in progress; callers get an empty
                // collection.
                if (this.smartScanner.IsScanning)
                    return new StringCollection();

                StringCollection result = new StringCollection();
                foreach (SmartScannerAccumulator item in this.scanSettings.Accumulators())
                    if (item.Enabled)
                    {
                        // If reading CheckedFilesPathes throws, the error is logged and that
                        // accumulator adds nothing, while the other accumulators' files are still
                        // collected.
                        string[] checkedfiles = new string[0];
                        try
                        {
                            checkedfiles = item.CheckedFilesPathes;
                        }
                        catch (Exception exc)
                        {
                            this.log.Error(exc, "In SmartScannerAccumulator.CheckedFilesPathes");
                        }
                        result.AddRange(checkedfiles);
                    }
                return result;
            }
        }

        #endregion Properties 

        #region Methods (15)

        // Private Methods (15) 

        /// <summary>
        /// Run scanning
        /// </summary>
        private void RunScan()
        {
            SmartScannerAccumulator[] accumulators = this.scanSettings.Accumulators();
            // The previous scanner is stopped before being replaced, and the new one gets its own
            // event subscriptions.
            if (this.smartScanner != null)
                this.smartScanner.ScanStop();
            this.smartScanner = new DorbeVex.Library.FileSystem.SmartScanner.SmartScanner(this.scanSettings, this);
            this.smartScanner.ScanStarted+=new EventHandler(smartScanner_ScanStarted);
            this.smartScanner.ScanComplete +=new EventHandler(smartScanner_ScanComplete);
            // Only enabled accumulators are scanned; when none is enabled, no scan is started.
            SmartScannerAccumulator[] enabledAccumulators = Array.FindAll(accumulators, delegate(SmartScannerAccumulator acc) { return acc.Enabled; });
            if(enabledAccumulators.Length > 0)
                this.smartScanner.ScanStart(enabledAccumulators, RefreshFilesSize);

            foreach (SmartScannerAccumulator item in accumulators)
            {
                CheckBox chk = GetCheckBox(item);
                // Checked is set before Tag is replaced. On the first run Tag still holds the
                // designer's string, so FilterCheckedChanged returns early instead of starting a
                // scan.
                chk.Checked = item.Enabled;
                chk.Tag = item;
                // Each size display stays hidden until RefreshFilesSize reports a result for its
                // accumulator.
                GetControlFilesSize(item).Visible = false;
            }

            // The array is indexed directly, so Accumulators() must return at least four entries
            // in the order Documents, Images, Music, Videos.
            this.tooltip.SetToolTip(this.lblTooltipDoc, accumulators[0].FilterFileExtension.ExtensionsString);
            this.tooltip.SetToolTip(this.lblTooltipImg, accumulators[1].FilterFileExtension.ExtensionsString);
            this.tooltip.SetToolTip(this.lblTooltipMusic, accumulators[2].FilterFileExtension.ExtensionsString);
            this.tooltip.SetToolTip(this.lblTooltipVideo, accumulators[3].FilterFileExtension.ExtensionsString);
        }

        /// <summary>
        /// Apply settings from RebrandManager
        /// </summary>
        private void SetView()
        {
            // Images and colors come from ImageResource and RebrandManager, overriding the
            // designer's fixed white text.
            this.lblScanning.Image = ImageResource.WaitAjaxBig;
            this.BackgroundImage = ImageResource.SmartScannerBackground;
            this.pnlDocuments.BackgroundImage = ImageResource.SmartScannerColorBar;
            this.pnlImages.BackgroundImage = ImageResource.SmartScannerColorBar;
            this.pnlMusic.BackgroundImage = ImageResource.SmartScannerColorBar;
            this.pnlVideos.BackgroundImage = ImageResource.SmartScannerColorBar;
            this.pnlTotal.BackgroundImage = ImageResource.SmartScannerColorBarTotal;
            this.chkEnableDoc.Image = ImageResource.SmartScannerDocumentsIcon;
            this.chkEnableImg.Image = ImageResource.SmartScannerImagesIcon;
            this.chkEnableMusic.Image = ImageResource.SmartScannerMusicIcon;
            this.chkEnableVideo.Image = ImageResource.SmartScannerVideoIcon;

            // Change colors
            this.lblTitle.ForeColor = RebrandManager.TextColor_SmartScanner_Title;
            this.lblDescription.ForeColor = RebrandManager.TextColor_SmartScanner_Texts;
            this.lblScanning.ForeColor = RebrandManager.TextColor_SmartScanner_Texts;
            this.groupBox1.ForeColor = RebrandManager.TextColor_SmartScanner_GroupBoxForeColor;
            // Every ColorButton gets the button text color, picked out by type.
            Extensions.SetForeColor(this, new Type[] { typeof(DorbeVex.UI.ColorButton) }, RebrandManager.TextColor_SmartScanner_ButtonsForeColor);
        }

        private void frmSmartScanner_Load(object sender, EventArgs e)
        {
            this.Icon = ImageResource.AppIcon;
            this.images = new ImageList();
            // The keys match the filter names so the dialogs can find an icon by accumulator name.
            this.images.Images.Add("Documents", ImageResource.SmartScannerDocumentsIcon);
            this.images.Images.Add("Images", ImageResource.SmartScannerImagesIcon);
            this.images.Images.Add("Music", ImageResource.SmartScannerMusicIcon);
            this.images.Images.Add("Videos", ImageResource.SmartScannerVideoIcon);
            this.RunScan();

            // Both buttons stay disabled while scanning or when every filter checkbox is cleared.
            this.btnViewEditResults.Enabled = !this.smartScanner.IsScanning && !AllUnchecked();
            this.btnAcceptResults.Enabled = !this.smartScanner.IsScanning && !AllUnchecked();
        }

        private void smartScanner_ScanComplete(object sender, EventArgs e)
        {
            this.btnViewEditResults.Enabled = true;
            this.btnAcceptResults.Enabled = true;
            this.lblScanning.Visible = false;
            this.uControlFilesSizeTotal.Visible = true;
            // The total is recomputed from the accumulators, not summed from the per-filter
            // controls.
            RefreshFilesSizeTotal();
        }

        private void smartScanner_ScanStarted(object sender, EventArgs e)
        {
            this.btnViewEditResults.Enabled = false;
            this.btnAcceptResults.Enabled = false;
            this.lblScanning.Visible = true;
            this.uControlFilesSizeTotal.Visible = false;
        }

        private void btnAcceptResults_Click(object sender, EventArgs e)
        {
            DialogResult dr = DorbeVex.UI.SOSMessageBox.Show(this, "Apply the scan results to your backup set? You can modify your backup set at any time. Click OK to accept.", "So Simple File Select", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return;
            // Settings are saved before the scanner stops; setting DialogResult then closes the
            // modal form with OK.
            this.repo.Save(scanSettings);
            this.smartScanner.ScanStop();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Answering No keeps the dialog open and the scan running.
            if (DialogResult.No == DorbeVex.UI.SOSMessageBox.Show(this, "Discard results and close So Simple File Select? You can restart So Simple File Select by clicking \"Scan my system\" at any time.", "So Simple File Select", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            this.smartScanner.ScanStop();
            this.lblScanning.Visible = false;
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnViewEditResults_Click(object sender, EventArgs e)
        {
            using (FrmSmartScannerResults results = new FrmSmartScannerResults(this.scanSettings.Accumulators(), this.images))
            {
                results.StartPosition = FormStartPosition.CenterParent;
                // Cancelling the results dialog leaves every display as it was.
                if (DialogResult.Cancel == results.ShowDialog(this))
                    return;
                // Enabled accumulators update their own control and the total; e.g. Documents 3
                // files/1000 bytes plus Music 2 files/500 bytes gives 5 files/1500 bytes. Disabled
                // ones keep their controls' values and are left out of the total.
                int count = 0;
                ulong size = 0;
                foreach (SmartScannerAccumulator item in this.scanSettings.Accumulators())
                    if (item.Enabled)
                    {
                        uControlFilesSize ctlAccumulator = GetControlFilesSize(item);
                        ctlAccumulator.FilesCount = item.CheckedFilesCount;
                        ctlAccumulator.FilesSize = item.CheckedFilesSize;
                        count += item.CheckedFilesCount;
                        size += item.CheckedFilesSize;
                    }
                this.uControlFilesSizeTotal.FilesCount = count;
                this.uControlFilesSizeTotal.FilesSize = size;
            }
        }


        /// <summary>
        /// Sums CheckedFilesCount and CheckedFilesSize over enabled accumulators into the total
        /// control only.
        /// </summary>
        private void RefreshFilesSizeTotal()
        {
            int count = 0;
            ulong size = 0;
            foreach (SmartScannerAccumulator item in this.scanSettings.Accumulators())
                if (item.Enabled)
                {
                    count += item.CheckedFilesCount;
                    size += item.CheckedFilesSize;
                }
            this.uControlFilesSizeTotal.FilesCount = count;
            this.uControlFilesSizeTotal.FilesSize = size;
        }

        private void btnModifyScanSettings_Click(object sender, EventArgs e)
        {
            DorbeVex.UI.SOSMessageBox.Show(this, "Please note that modifying any scan settings will restart scanning and reset your previous scan results (if any).", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // A 40%-opaque black borderless form sized and placed over this one, owned by it, dims
            // the dialog while settings are edited; the using block disposes it afterwards.
            using (Form overlayForm = new Form())
            {
                overlayForm.BackColor = System.Drawing.Color.Black;
                overlayForm.Size = this.Size;
                overlayForm.Location = this.Location;
                overlayForm.Opacity = .40;
                overlayForm.ShowInTaskbar = false;
                overlayForm.FormBorderStyle = FormBorderStyle.None;
                overlayForm.StartPosition = this.StartPosition;
                overlayForm.Show(this);

                // The new settings start from the saved copy in the repository, not from the
                // in-memory scanSettings.
                ScanSettings settings = this.repo.Load();
                using (FrmSmartScannerSettings formSettings = new FrmSmartScannerSettings(settings, this.images))
                {
                    formSettings.StartPosition = FormStartPosition.Manual;
                    formSettings.DesktopLocation = this.DesktopLocation;
                    // The settings dialog opens beside this form, its left edge at this form's
                    // right edge.
                    formSettings.Location = new Point(Location.X + this.Width, Location.Y);
                    if (formSettings.ShowDialog(this) == DialogResult.OK)
                    {
                        // Copies each current accumulator's Enabled flag onto the same-named
                        // reloaded one, so the user's checkbox choices survive the reload.
                        foreach (SmartScannerAccumulator item in this.scanSettings.Accumulators())
                            foreach (SmartScannerAccumulator itemSettings in settings.Accumulators())
                                if (itemSettings.Name == item.Name)
                                {
                                    itemSettings.Enabled = item.Enabled;
                                }
                        this.scanSettings = settings;
                        // RunScan stops the old scanner and scans with the new settings, resetting
                        // all displayed results.
                        RunScan();
                    }
                }
            }
        }

        private void FilterCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Ignores senders that are not checkboxes or whose Tag is not an accumulator, such as
            // the designer's string tags before RunScan replaces them.
            if (checkBox == null)
                return;
            if (checkBox.Tag == null)
                return;
            SmartScannerAccumulator accumulator = checkBox.Tag as SmartScannerAccumulator;
            if (accumulator == null)
                return;

            uControlFilesSize ctlAccumulator = GetControlFilesSize(accumulator);
            ctlAccumulator.Visible = false;
            // Only this filter's scan is started or stopped; the others keep running or stay as
            // they are.
            if (checkBox.Checked)
                this.smartScanner.ScanStart(accumulator, RefreshFilesSize);
            else
                this.smartScanner.ScanStop(accumulator);
            // Removes this filter's last shown numbers from the total before clearing them; e.g.
            // total 10 files/4000 bytes with Images at 4/1000 becomes 6/3000.
            this.uControlFilesSizeTotal.FilesCount -= ctlAccumulator.FilesCount;
            this.uControlFilesSizeTotal.FilesSize -= ctlAccumulator.FilesSize;
            ctlAccumulator.FilesCount = 0;
            ctlAccumulator.FilesSize = 0;

            this.btnViewEditResults.Enabled = !this.smartScanner.IsScanning && !AllUnchecked();
            this.btnAcceptResults.Enabled = !this.smartScanner.IsScanning && !AllUnchecked();
        }

        /// <summary>
        /// Maps an accumulator to its size control by Name, returning null for any other name. Only
        /// RefreshFilesSize checks for null, so RunScan and FilterCheckedChanged require one of the
        /// four names.
        /// </summary>
        private uControlFilesSize GetControlFilesSize(SmartScannerAccumulator accumulator)
        {
            if ("Documents" == accumulator.Name)
                return this.uControlFilesSizeDoc;
            if ("Images" == accumulator.Name)
                return this.uControlFilesSizeImg;
            if ("Music" == accumulator.Name)
                return this.uControlFilesSizeMusic;
            if ("Videos" == accumulator.Name)
                return this.uControlFilesSizeVideo;
            return null;
        }

        /// <summary>
        /// Reads the checkboxes, not the accumulators' Enabled flags.
        /// </summary>
        private bool AllUnchecked()
        {
            return !this.chkEnableDoc.Checked
                && !this.chkEnableImg.Checked
                && !this.chkEnableMusic.Checked
                && !this.chkEnableVideo.Checked;
        }

        /// <summary>
        /// Same name mapping as GetControlFilesSize; RunScan uses the result without a null check.
        /// </summary>
        private CheckBox GetCheckBox(SmartScannerAccumulator accumulator)
        {
            if (accumulator.Name == "Documents")
                return this.chkEnableDoc;
            if (accumulator.Name == "Images")
                return this.chkEnableImg;
            if (accumulator.Name == "Music")
                return this.chkEnableMusic;
            if (accumulator.Name == "Videos")
                return this.chkEnableVideo;
            return null;
        }

        /// <summary>
        /// Progress callback passed to ScanStart. It skips disabled accumulators and unknown names,
        /// and it updates only the filter's own control; the total is refreshed on ScanComplete.
        /// </summary>
        private void RefreshFilesSize(SmartScannerAccumulator accumulator)
        {
            if (!accumulator.Enabled)
                return;
            uControlFilesSize control = GetControlFilesSize(accumulator);
            if (control == null)
                return;
            control.Visible = true;
            control.FilesSize = accumulator.CheckedFilesSize;
            control.FilesCount = accumulator.CheckedFilesCount;
        }
        #endregion Methods 
    }
}
