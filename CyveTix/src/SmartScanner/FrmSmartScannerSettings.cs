/*
 * Edits a set of scan settings in a borderless dialog: which folders get scanned and, for each of
 * four filter types, the smallest and largest file size allowed. Folder changes go straight into
 * the held settings object as the user acts. Size values stay in the controls and are written to
 * the accumulator shown in the filter combo only when the selection moves on or OK is pressed. OK
 * then saves the settings through the repository, while Cancel closes without saving after a Yes.
 * The list's Type column and the action button's caption are compared against the same strings to
 * decide what a click does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorbeVex.Common;
using DorbeVex.Data.Repositories;
using DorbeVex.Library.FileSystem.SmartScanner;
using DorbeVex.UI;

using SosExtensions = DorbeVex.Common.Extensions;

namespace CyveTix.SmartScanner
{
    public partial class FrmSmartScannerSettings : Form
    {
        /// <summary>
        /// These strings are both the Type column text in the list and the action button caption,
        /// and the handlers branch on equality with them, so editing one changes display and
        /// behaviour together.
        /// </summary>
        private readonly string txtAutomaticallyAdded = "Automatically added";
        private readonly string txtIgnore = "Ignore";
        private readonly string txtManuallyAdded = "Manually added";
        private readonly string txtEnable = "Enable";
        /// <summary>
        /// Null until the first filter is selected; holds the accumulator whose sizes the numeric
        /// and unit controls currently show.
        /// </summary>
        private SmartScannerAccumulator currentAccumulator;
        /// <summary>
        /// Used only when OK is pressed, to persist the settings.
        /// </summary>
        private readonly ScanSettingsRepository repo = new ScanSettingsRepository();
        /// <summary>
        /// Include, Exclude and ScanAll edits are applied to this object immediately, not batched
        /// until OK.
        /// </summary>
        private ScanSettings scanSettings;

        /// <summary>
        /// Throws if either argument is null, or if the settings do not supply exactly four
        /// accumulators.
        /// </summary>
        public FrmSmartScannerSettings(ScanSettings scanSettings, ImageList imageList)
        {
            Guard.AgainstNull(scanSettings, "scanSettings");
            Guard.AgainstNull(imageList, "imageList");

            // Must run before any control is touched below, since it creates every control.
            this.InitializeComponent();

            // We can't do this in the designer as it's a list-only combobox (rather than an Items-collection based combo)
            string[] units = Enum.GetNames(typeof(SizeUnit));
            // The unit combos must be filled before SelectedIndex is set at the end, because the
            // filter handler selects unit names in them and later parses the selected name back
            // into a SizeUnit.
            this.cmBoxSmallerThanUnit.Items.AddRange(units);
            this.cmBoxLargerThanUnit.Items.AddRange(units);

            // Hold a reference to the scan settings to work with that
            this.scanSettings = scanSettings;

            this.cmbSelectedFilter.ImageList = imageList;

            var accumulators = scanSettings.Accumulators();
            if (accumulators.Length != 4)
            {
                throw new ArgumentException("accumulators.Length should be 4");
            }

            // IndexOfKey returns -1 when the image list has no image named after the accumulator,
            // so such an item shows no picture.
            int imageIndex = imageList.Images.IndexOfKey(accumulators[0].Name);
            var itemAdd = new PictureComboBoxItem(accumulators[0].Name, imageIndex);
            // The Tag carries the accumulator itself; the filter handler casts it back to load and
            // store its size limits.
            itemAdd.Tag = accumulators[0];
            cmbSelectedFilter.Items.Add(itemAdd);

            imageIndex = imageList.Images.IndexOfKey(accumulators[1].Name);
            itemAdd = new PictureComboBoxItem(accumulators[1].Name, imageIndex);
            itemAdd.Tag = accumulators[1];
            cmbSelectedFilter.Items.Add(itemAdd);

            imageIndex = imageList.Images.IndexOfKey(accumulators[2].Name);
            itemAdd = new PictureComboBoxItem(accumulators[2].Name, imageIndex);
            itemAdd.Tag = accumulators[2];
            cmbSelectedFilter.Items.Add(itemAdd);

            imageIndex = imageList.Images.IndexOfKey(accumulators[3].Name);
            itemAdd = new PictureComboBoxItem(accumulators[3].Name, imageIndex);
            itemAdd.Tag = accumulators[3];
            cmbSelectedFilter.Items.Add(itemAdd);

            // Raises the filter handler with no current accumulator yet, so it only loads the
            // first accumulator's sizes into the controls without writing anything back.
            cmbSelectedFilter.SelectedIndex = 0;

            this.toolTipMinSize.SetToolTip(this.lblSmaller,
                "Setting a lower value will find more files but increase the size of your backup");
            
            this.toolTipMaxSize.SetToolTip(this.lblGreater,
                string.Format("We recommend that you scan for files no larger than {0}", AppSettings.MaxSizeRecommendationLabel));

            // Register events
            this.numSmallerThan.KeyPress += this.SizeControls_KeyChanged;
            // Both numeric boxes share one key filter that limits typing to digits and editing
            // keys.
            this.numLargerThan.KeyPress += this.SizeControls_KeyChanged;

            // Checking a radio button raises its CheckedChanged handler, which either clears and
            // disables the list or fills it from the settings.
            if (scanSettings.ScanAll)
            {
                this.rbAllFolders.Checked = true;
            }
            else
            {
                this.rbJustPersonal.Checked = true;
            }

            this.SetView();
        }

        /// <summary>
        /// Applies the rebrand colours and images; the header label is a Label, so it first gets
        /// the general text colour and is then overridden by the header colour on the last line.
        /// </summary>
        private void SetView()
        {
            this.SetForeColor(new[] { typeof(ColorButton) },
                RebrandManager.TextColor_SmartScanner_ButtonsForeColor);

            this.SetForeColor(new[] { typeof(Label), typeof(RadioButton) },
                RebrandManager.TextColor_SmartScanner_Texts);

            this.BackgroundImage = ImageResource.SmartScannerBackground;

            this.pnlHeader.BackgroundImage = ImageResource.SmartScannerHeader;
            this.picBtnClose.NormalImage = ImageResource.SmartScannerPicBtnCloseNormal;
            this.picBtnClose.ActiveImage = ImageResource.SmartScannerPicBtnCloseActive;

            this.gbFoldersToScan.ForeColor = RebrandManager.TextColor_SmartScanner_GroupBoxForeColor;
            this.gbFilterCriterias.ForeColor = RebrandManager.TextColor_SmartScanner_GroupBoxForeColor;

            this.lblHeader.ForeColor = RebrandManager.TextColor_SmartScanner_HeaderForeColor;
        }

        /// <summary>
        /// Rebuilds the list from scratch: personal folders are appended in grey, then manually
        /// included folders that are not personal are inserted at the top. With IncludeFolders A
        /// then B, the list reads B, A, then the personal folders.
        /// </summary>
        private void FillListView()
        {
            this.ltvScanLocations.Items.Clear();

            foreach (var personalFolder in this.scanSettings.PersonalFolders)
            {
                var itm = new ListViewItem(personalFolder) { ForeColor = Color.Gray };
                // A personal folder shows as automatically added when the settings currently
                // include it, otherwise as ignored.
                itm.SubItems.Add(this.scanSettings.IsIncluded(personalFolder) ? this.txtAutomaticallyAdded : this.txtIgnore);
                this.ltvScanLocations.Items.Add(itm);
            }

            foreach (var includeFolder in this.scanSettings.IncludeFolders)
            {
                if (!this.scanSettings.IsPersonal(includeFolder))
                {
                    var itm = new ListViewItem(includeFolder);
                    itm.SubItems.Add(this.txtManuallyAdded);

                    this.ltvScanLocations.Items.Insert(0, itm);
                }
            }
        }

        /// <summary>
        /// Sets the action button caption from the selected row's type: automatically added offers
        /// Ignore, ignored offers Enable, manually added offers Remove. With nothing selected the
        /// caption is left as it was.
        /// </summary>
        private void ltvScanLocations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ltvScanLocations.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = this.ltvScanLocations.SelectedItems[0];

            string type = item.SubItems[1].Text;

            if (type == this.txtAutomaticallyAdded)
            {
                this.btnAction.Text = this.txtIgnore;
            }

            if (type == this.txtIgnore)
            {
                this.btnAction.Text = this.txtEnable;
            }

            if (type == this.txtManuallyAdded)
            {
                this.btnAction.Text = "Remove";
            }
        }

        /// <summary>
        /// Acts according to the button caption rather than the row's type, so it relies on the
        /// selection handler having set the caption for the current row.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            if (this.ltvScanLocations.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = ltvScanLocations.SelectedItems[0];
            ListViewItem.ListViewSubItem subItem = item.SubItems[1];

            // The checks are separate ifs, but only one can match because none of these branches
            // changes the button caption.
            if (this.btnAction.Text == this.txtIgnore)
            {
                this.scanSettings.Exclude(item.Text);
                subItem.Text = this.txtIgnore;
            }

            if (this.btnAction.Text == this.txtEnable)
            {
                this.scanSettings.Include(item.Text);
                subItem.Text = this.txtAutomaticallyAdded;
            }

            // Removal asks for confirmation, excludes the folder in the settings and deletes the
            // row, then returns without refreshing the caption since that row is gone.
            if (this.btnAction.Text == "Remove")
            {
                var res = SOSMessageBox.Show(this, "Remove this folder from your scan locations?", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res != DialogResult.OK)
                {
                    return;
                }

                this.scanSettings.Exclude(item.Text);
                this.ltvScanLocations.Items.Remove(item);
                return;
            }

            // Re-derives the caption from the row's new type, so Ignore becomes Enable after
            // ignoring and back again after enabling.
            this.ltvScanLocations_SelectedIndexChanged(this.ltvScanLocations, EventArgs.Empty);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string directory;
            // The folder dialog is disposed before the path is used; cancelling it leaves
            // everything unchanged.
            using (var fbd = new FolderBrowserDialog())
            {
                if (DialogResult.OK != fbd.ShowDialog(this))
                {
                    return;
                }
                
                directory = fbd.SelectedPath;
            }

            IncludeResult res;
            // On success the folder is listed at the top as manually added, matching where
            // FillListView puts such folders.
            if (this.scanSettings.TryIncludeDirectory(directory, out res))
            {
                var itm = new ListViewItem(directory);
                itm.SubItems.Add(this.txtManuallyAdded);

                this.ltvScanLocations.Items.Insert(0, itm);
            }
            else
            {
                // Each refusal reason gets its own message; any other IncludeResult value shows
                // nothing.
                switch (res)
                {
                    case IncludeResult.ExistsAndIncluded:
                        SOSMessageBox.Show(this, "This folder is already in the list", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case IncludeResult.ParentIsIncluded:
                        SOSMessageBox.Show(this, "This is a subfolder of a folder already in the list.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case IncludeResult.ExistsButExcluded:
                        var result = SOSMessageBox.Show(this,
                            "This folder is already in the list but is set to Ignore. Do you want to enable this folder?",
                            this.Text,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question);

                        if (result == DialogResult.OK)
                        {
                            this.scanSettings.Include(directory);
                            // Rows are matched to the chosen path ignoring case, and every match
                            // is relabelled as automatically added.
                            foreach (ListViewItem row in this.ltvScanLocations.Items)
                            {
                                if (string.Equals(row.Text, directory, StringComparison.OrdinalIgnoreCase))
                                {
                                    row.SubItems[1].Text = this.txtAutomaticallyAdded;
                                }
                            }

                            this.ltvScanLocations_SelectedIndexChanged(this.ltvScanLocations, EventArgs.Empty);
                            return;
                        }
                        
                        break;
                    case IncludeResult.NotAllowed:
                        SOSMessageBox.Show(this, "Sorry, this folder cannot be scanned by So Simple File Select.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
        }

        /// <summary>
        /// Re-runs the filter handler with the unchanged selection, which stores the on-screen
        /// sizes into the current accumulator and reloads them, before the settings are saved.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Check to see whether the user has entered a new set of values.
            this.cmbSelectedFilter_SelectedIndexChanged(this, EventArgs.Empty);

            // Save scan settings
            this.repo.Save(this.scanSettings);

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps the two radio buttons opposite and repopulates the list whenever personal folders
        /// are chosen.
        /// </summary>
        private void rbJustPersonal_CheckedChanged(object sender, EventArgs e)
        {
            this.rbAllFolders.Checked = !this.rbJustPersonal.Checked;
            if (this.rbJustPersonal.Checked)
            {
                this.FillListView();
            }
        }

        /// <summary>
        /// Choosing all folders stores ScanAll, empties the list and disables the list and both
        /// folder buttons; unchecking re-enables them.
        /// </summary>
        private void rbAllFolders_CheckedChanged(object sender, EventArgs e)
        {
            this.scanSettings.ScanAll = this.rbAllFolders.Checked;

            if (this.rbAllFolders.Checked)
            {
                this.ltvScanLocations.Items.Clear();
            }

            this.ltvScanLocations.Enabled = !this.rbAllFolders.Checked;
            this.btnAction.Enabled = !this.rbAllFolders.Checked;
            this.btnAdd.Enabled = !this.rbAllFolders.Checked;
        }

        /// <summary>
        /// Also handles the header close button. Only a Yes answer sets DialogResult and closes the
        /// form; the settings object keeps any folder changes already made, but nothing is saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            var result = SOSMessageBox.Show(this, "You will lose any changes. Exit anyway?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Allows control keys such as Backspace always and digits only while fewer than five
        /// characters are shown. For example "9999" accepts one more digit, "99999" accepts none.
        /// </summary>
        private void SizeControls_KeyChanged(object sender, KeyPressEventArgs e)
        {
            var tb = (NumericUpDown)sender;

            // Numbers and control characters are allowed - length check is accounting for the max value of 99999
            if (char.IsControl(e.KeyChar) || (char.IsDigit(e.KeyChar) && tb.Text.Length < 5))
            {
                return;
            }

            e.Handled = true;
        }

        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            // Both the header panel and its label route mouse-down here, passing the form's window
            // handle on.
            MoveWindow.HandlerMouseDown(Handle);
        }

        /// <summary>
        /// Reads the newly selected accumulator first, then writes the on-screen values into the
        /// previous one if there was one, then loads the new one into the controls.
        /// </summary>
        private void cmbSelectedFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            object cmbSelectedItemTag = ((PictureComboBoxItem)cmbSelectedFilter.SelectedItem).Tag;
            if (this.currentAccumulator != null)
            {
                //Update current accumulator
                ulong min = Convert.ToUInt64(numSmallerThan.Value);
                // Parses the unit name chosen in the combo back into a SizeUnit; this depends on
                // the combos holding the enum names added in the constructor.
                var minUnit = (SizeUnit)Enum.Parse(typeof(SizeUnit), cmBoxSmallerThanUnit.SelectedItem.ToString());
                ulong max = Convert.ToUInt64(numLargerThan.Value);
                var maxUnit = (SizeUnit)Enum.Parse(typeof(SizeUnit), cmBoxLargerThanUnit.SelectedItem.ToString());

                var minSize = new FileSize(min, minUnit);
                var maxSize = new FileSize(max, maxUnit);

                // Compares after converting both sizes to bytes, so the raw numbers alone do not
                // decide: 5 against 10 can still fail when the units differ.
                if (minSize.ToBytes() > maxSize.ToBytes())
                {
                    // When the minimum exceeds the maximum, a warning is shown and the previous
                    // accumulator keeps its earlier filter.
                    SOSMessageBox.Show(this, Resources.The_minimal_size_must_be_lower_than_the_maximum_size_,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Also inform the user so he has a chance to correct his file size criterias
                    numSmallerThan.Value = (decimal)this.currentAccumulator.FilterFileSize.MinSize.Size;
                    cmBoxSmallerThanUnit.SelectedItem = this.currentAccumulator.FilterFileSize.MinSize.Unit;
                    numSmallerThan.Value = (decimal)this.currentAccumulator.FilterFileSize.MaxSize.Size;
                    cmBoxSmallerThanUnit.SelectedItem = this.currentAccumulator.FilterFileSize.MaxSize.Unit;
                }
                else
                {
                    // Only a valid pair replaces the previous accumulator's filter.
                    currentAccumulator.FilterFileSize = new FilterSize(minSize, maxSize);
                }
            }

            // From here the newly selected accumulator becomes current and its stored sizes and
            // unit names replace what the controls showed.
            currentAccumulator = (SmartScannerAccumulator)cmbSelectedItemTag;
            //now populate combobox with next selected item
            numSmallerThan.Value = (decimal)this.currentAccumulator.FilterFileSize.MinSize.Size;
            cmBoxSmallerThanUnit.SelectedItem = this.currentAccumulator.FilterFileSize.MinSize.Unit.ToString();
            numLargerThan.Value = (decimal)this.currentAccumulator.FilterFileSize.MaxSize.Size;
            cmBoxLargerThanUnit.SelectedItem = this.currentAccumulator.FilterFileSize.MaxSize.Unit.ToString();
        }
    }
}
