/*
 * Shows the files each enabled scanner accumulator collected in a borderless dialog, using a
 * virtual-mode list view where the user can check or uncheck rows, sort by column, and open a file
 * or its folder. The combo box picks the current accumulator. Changing it resets the list size,
 * and rows are then pulled on demand through RetrieveVirtualItem, which builds items from nodes
 * and caches them by node. Every check change goes through a unit of work kept per accumulator and
 * created on first use. OK commits all of them; Cancel rolls them all back once the user confirms,
 * but only asks when one has changes. Bulk check changes replace the item cache so rows are
 * rebuilt from their nodes on the next paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.Library.Core;
using DorbeVex.Library.FileSystem.SmartScanner;
using DorbeVex.UI;
using SOSListView = DorbeVex.UI.Controls.ListView;
using SortDirectionChangeEventArgs = DorbeVex.UI.Controls.SortDirectionChangeEventArgs;
using Resources = DorbeVex.Common.Resources;

namespace CyveTix.SmartScanner {
    public class FrmSmartScannerResults : Form {
        
        /// <summary>
        /// Shell type descriptions keyed by extension; the case-insensitive comparer lets "JPG" and
        /// "jpg" share one lookup.
        /// </summary>
        readonly Dictionary<string, string> typeDescriptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); 
        /// <summary>
        /// Holds every accumulator passed in, disabled ones included; the name lookup in the combo
        /// box handler searches this whole array.
        /// </summary>
        readonly SmartScannerAccumulator[] accumulators;
        /// <summary>
        /// Filled only by GetUnitOfWork, so OK and Cancel touch just the accumulators whose check
        /// state was changed during this session.
        /// </summary>
        readonly Dictionary<SmartScannerAccumulator, SmartScannerAccumulatorUnitOfWork> unitOfWorks = new Dictionary<SmartScannerAccumulator, SmartScannerAccumulatorUnitOfWork>(); 
        /// <summary>
        /// Stays null until the combo box first selects an item; the list view and menu handlers
        /// dereference it without a check.
        /// </summary>
        SmartScannerAccumulator currentAccumulator;

        /// <summary>
        /// Items built for rows already retrieved, keyed by node. Not readonly because bulk check
        /// changes replace it with an empty dictionary, so items holding stale Checked values are
        /// not reused.
        /// </summary>
        Dictionary<Node, ListViewItem> cache = new Dictionary<Node, ListViewItem>();

        /// <summary>
        /// Row last clicked or double-clicked; the Open File and Open File Location items act on it
        /// rather than on the list's selection.
        /// </summary>
        ListViewItem selectedListViewItem = null;

        /// <summary>
        /// Inclusive row range from the last VirtualItemsSelectionRangeChanged event; -1 in both
        /// fields means no range.
        /// </summary>
        int selectedEndIndex = -1;
        int selectedStartIndex = -1;
        
        #region Init Code

        /// <summary>
        /// Both arguments must be non-null. The image list goes to the combo box so the Load
        /// handler can find accumulator icons by name, and SetView runs after InitializeComponent
        /// because it overwrites the designer's colours and images.
        /// </summary>
        public FrmSmartScannerResults(SmartScannerAccumulator[] accumulators, ImageList images) {
            Guard.AgainstNull(accumulators, "accumulators");
            Guard.AgainstNull(images, "images");

            InitializeComponent();

            this.accumulators = accumulators;
            cmbCurrentAccumulator.ImageList = images;

            SetView();
        }

        private void SetView() {
            // Rebrand colours replace the designer's fixed white text; buttons get one colour,
            // labels and radio buttons another.
            this.SetForeColor(new[] { typeof (ColorButton) }, RebrandManager.TextColor_SmartScanner_ButtonsForeColor);
            this.SetForeColor(new[] { typeof(Label), typeof(RadioButton) }, RebrandManager.TextColor_SmartScanner_Texts);

            BackgroundImage = ImageResource.SmartScannerResultsBackground;
            pnlHeader.BackgroundImage = ImageResource.SmartScannerHeader;

            picBtnClose.NormalImage = ImageResource.SmartScannerPicBtnCloseNormal;
            picBtnClose.ActiveImage = ImageResource.SmartScannerPicBtnCloseActive;

            lblHeader.ForeColor = RebrandManager.TextColor_SmartScanner_HeaderForeColor;
            
        }

        private void frmSmartScannerResults_Load(object sender, EventArgs e) {
            // Only enabled accumulators are listed. Setting SelectedIndex to 0 raises
            // SelectedIndexChanged when the first item is added (index -1 to 0), which makes the
            // first enabled accumulator current; later iterations leave the index unchanged. With
            // none enabled, currentAccumulator stays null.
            foreach (SmartScannerAccumulator accumulator in accumulators) {
                if(!accumulator.Enabled)
                    continue;

                // IndexOfKey returns -1 when no image is keyed by the accumulator's name.
                int index = cmbCurrentAccumulator.ImageList.Images.IndexOfKey(accumulator.Name);

                cmbCurrentAccumulator.Items.Add(new PictureComboBoxItem(accumulator.Name, index));
                cmbCurrentAccumulator.SelectedIndex = 0;
            }
        }

        #endregion

        #region Form events

        /// <summary>
        /// Maps the displayed name back to an accumulator and throws when none in the array
        /// matches.
        /// </summary>
        private void cmbCurrentAccumulator_SelectedIndexChanged(object sender, EventArgs e) {
            string accumulatorName = ((PictureComboBoxItem) cmbCurrentAccumulator.SelectedItem).Item.ToString();

            SmartScannerAccumulator nodeAccumulator = Array.Find(accumulators, a => a.Name == accumulatorName);

            if (nodeAccumulator == null)
                throw new ArgumentException(string.Format("NodeAccumulator '{0}' could't be found", accumulatorName));

            currentAccumulator = nodeAccumulator;

            using (new LayoutUpdater(listView)) {
                // Dropping the size to 0 before setting the new count makes the list discard its
                // rows and retrieve them again from the newly selected accumulator, even when both
                // have the same count.
                listView.VirtualListSize = 0;
                listView.VirtualListSize = currentAccumulator.TotalFilesCount;
            }
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // Commits each unit of work created this session; accumulators never touched have none
            // here.
            foreach (SmartScannerAccumulatorUnitOfWork unitOfWork in unitOfWorks.Values) {
                unitOfWork.Commit();
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            bool changes = false;
            // Stops at the first unit of work that reports changes, so changes ends true if any of
            // them has changes.
            foreach (SmartScannerAccumulatorUnitOfWork unitOfWork in unitOfWorks.Values) {
                changes = unitOfWork.HasChanges();
                if (changes)
                    break;
            }

            if (changes) {
                // Answering No leaves the dialog open with all pending changes. The header close
                // button uses this handler too.
                if (DialogResult.Yes ==
                    SOSMessageBox.Show(this, Resources.FrmSmartScannerResults_Cancel_Click, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    foreach (SmartScannerAccumulatorUnitOfWork unitOfWork in unitOfWorks.Values) {
                        unitOfWork.Rollback();
                    }
                    DialogResult = DialogResult.Cancel;
                }
            } else {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void pnlHeader_MouseDown(object sender, MouseEventArgs e) {
            // The form has no border, so dragging the header or its label moves the window through
            // MoveWindow.
            MoveWindow.HandlerMouseDown(Handle);
        }

        #endregion

        #region Context menu

        private void mniCheckSelected_Click(object sender, EventArgs e) {
            ChangeCheckStateForSelectedItems(true);
        }

        private void mniUncheckSelected_Click(object sender, EventArgs e) {
            ChangeCheckStateForSelectedItems(false);
        }

        /// <summary>
        /// Applies one check state to every selected row index through the current accumulator's
        /// unit of work. An empty selection does nothing. Afterwards the cache is replaced and the
        /// list refreshed, so every row is rebuilt from its node.
        /// </summary>
        private void ChangeCheckStateForSelectedItems(bool isChecked) {
            ListView.SelectedIndexCollection selectedItems = listView.SelectedIndices;

            if(selectedItems.Count == 0)
                return;

            SmartScannerAccumulatorUnitOfWork unitOfWork = GetUnitOfWork(currentAccumulator);

            foreach (int selectedItem in selectedItems) {
                unitOfWork.CheckNode(currentAccumulator.Get(selectedItem), isChecked);
            }

            cache = new Dictionary<Node, ListViewItem>();
            listView.Refresh();
        }

        private void mniCheckAll_Click(object sender, EventArgs e) {
            // Same cache reset as ChangeCheckStateForSelectedItems, since every row's check state
            // may now differ from its cached item.
            GetUnitOfWork(currentAccumulator).CheckAll();
            
            cache = new Dictionary<Node, ListViewItem>();
            listView.Refresh();
        }

        private void mniUncheckAll_Click(object sender, EventArgs e) {
            GetUnitOfWork(currentAccumulator).UncheckAll();

            cache = new Dictionary<Node, ListViewItem>();
            listView.Refresh();
        }

        /// <summary>
        /// If the parent folder no longer exists, the node is deleted, dropped from the cache, the
        /// list shrinks to the accumulator's new total, and the remembered row is cleared.
        /// Otherwise the folder path is started through the shell, which opens it in its default
        /// handler.
        /// </summary>
        private void mniOpenFolder_Click(object sender, EventArgs e) {
            if(selectedListViewItem == null)
                return;

            Node node = (Node) selectedListViewItem.Tag;
            
            if (!node.Parent.Exists()) {

                SOSMessageBox.Show(this, "Folder was deleted or moved. Item will be removed from scan results.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                node.Delete();
                cache.Remove(node);
                listView.VirtualListSize = currentAccumulator.TotalFilesCount;
                listView.Refresh();
                selectedListViewItem = null;

                return;
            }

            var process = new Process {
                                          StartInfo =
                                              {
                                                  FileName = node.Parent.Path,
                                                  UseShellExecute = true,
                                                  WindowStyle = ProcessWindowStyle.Normal
                                              }
                                      };
            process.Start();
        }

        /// <summary>
        /// Same pattern as mniOpenFolder_Click, but it checks and opens the file itself instead of
        /// its parent folder.
        /// </summary>
        private void mniOpen_Click(object sender, EventArgs e) {
            if (selectedListViewItem == null)
                return;

            Node node = (Node)selectedListViewItem.Tag;

            if (!node.Exists()) {

                SOSMessageBox.Show(this, "File was deleted or moved. It will be removed from search results.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                node.Delete();
                cache.Remove(node);
                listView.VirtualListSize = currentAccumulator.TotalFilesCount;
                listView.Refresh();
                selectedListViewItem = null;

                return;
            }

            var process = new Process
            {
                StartInfo =
                    {
                        FileName = node.Path,
                        UseShellExecute = true,
                        WindowStyle = ProcessWindowStyle.Normal
                    }
            };
            process.Start();
        }

        #endregion

        #region ListView events

        /// <summary>
        /// Called for each row the list needs; the index follows the accumulator's current order,
        /// so after a sort the same index can yield another node.
        /// </summary>
        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            Node node = currentAccumulator.Get(e.ItemIndex);

            ListViewItem item;

            if (!cache.TryGetValue(node, out item)) {
                item = ToListViewItem(node);
                cache.Add(node, item);
            }

            e.Item = item;
        }

        /// <summary>
        /// Builds a row whose sub-items follow the column order: name, parent path, type
        /// description, size and modified date formatted for the UI culture.
        /// </summary>
        private ListViewItem ToListViewItem(Node file) {
            string extension = file.Extension;

            bool? isSelected = file.IsSelected;
            ListViewItem item = new ListViewItem(file.Name) {
                                                                Tag = file,
                                                                Checked = !isSelected.HasValue || isSelected.Value,
                                                            };

            int index = fileIcons.Images.IndexOfKey(extension);

            // Shell icons are fetched once per extension and added to fileIcons under that key. An
            // empty extension leaves the index at -1, so the row shows no icon.
            if (index == -1 && !string.IsNullOrEmpty(extension)) {
                Icon icon = Icons.IconFromExtensionShell(extension, Icons.SystemIconSize.Small);
                fileIcons.Images.Add(extension, icon);
                index = fileIcons.Images.IndexOfKey(extension);
            }

            item.ImageIndex = index;

            string typeDescription;
            if (!typeDescriptions.TryGetValue(extension, out typeDescription)) {
                // The description lookup gets the extension with a leading dot, e.g. "txt" becomes
                // ".txt", and the result is cached for later rows.
                typeDescription = CyveTix.Recovery.FilesTypes.GetFileTypeDescription("." + extension);
                typeDescriptions.Add(extension, typeDescription);
            }

            item.SubItems.Add(file.Parent.Path);
            item.SubItems.Add(typeDescription);
            item.SubItems.Add(file.Size.ToSizeString());
            item.SubItems.Add(file.DateModified.ToString(Thread.CurrentThread.CurrentUICulture));
            return item;
        }

        private void listView_SortDirectionChange(object sender, SortDirectionChangeEventArgs e) {
            // The switch matches the column header Tag set in InitializeComponent, so renaming a
            // Tag there also needs the matching case here. Descending order swaps the two
            // arguments of the same comparison.
            string column = listView.Columns[e.Column].Tag.ToString();
            Comparison<Node> comparison = null;

            switch (column) {
                case "Name":
                    comparison = e.SortOrder == SortOrder.Ascending
                                 ? new Comparison<Node>((f1, f2) => f1.Name.CompareTo(f2.Name))
                                 : new Comparison<Node>((f1, f2) => f2.Name.CompareTo(f1.Name));
                    break;
                case "Path":
                    comparison = e.SortOrder == SortOrder.Ascending
                                 ? new Comparison<Node>((f1, f2) => f1.Parent.Path.CompareTo(f2.Parent.Path))
                                 : new Comparison<Node>((f1, f2) => f2.Parent.Path.CompareTo(f1.Parent.Path));
                    break;
                case "Size":
                    comparison = e.SortOrder == SortOrder.Ascending
                                 ? new Comparison<Node>((f1, f2) => f1.Size.CompareTo(f2.Size))
                                 : new Comparison<Node>((f1, f2) => f2.Size.CompareTo(f1.Size));
                    break;
                case "Type":
                    comparison = e.SortOrder == SortOrder.Ascending
                                 ? new Comparison<Node>((f1, f2) => f1.Extension.CompareTo(f2.Extension))
                                 : new Comparison<Node>((f1, f2) => f2.Extension.CompareTo(f1.Extension));
                    break;
                case "Date Modified":
                    comparison = e.SortOrder == SortOrder.Ascending
                                 ? new Comparison<Node>((f1, f2) => f1.DateModified.CompareTo(f2.DateModified))
                                 : new Comparison<Node>((f1, f2) => f2.DateModified.CompareTo(f1.DateModified));
                    break;
            }

            // Sorts the accumulator itself. Cached items stay valid because they are keyed by
            // node, not by row index.
            currentAccumulator.Sort(comparison);
            listView.Refresh();
        }

        private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e) {
            if (e.IsSelected) {
                selectedStartIndex = e.StartIndex;
                selectedEndIndex = e.EndIndex;
            } else {
                selectedStartIndex = -1;
                selectedEndIndex = -1;
            }
        }

        private List<Node> SelectedNodes() {
            if (selectedStartIndex == -1 && selectedEndIndex == -1)
                return new List<Node>();

            // The range is inclusive: start 3 and end 7 give 7 - 3 + 1 = 5 nodes.
            int count = selectedEndIndex - selectedStartIndex + 1;

            return new List<Node>(currentAccumulator.GetRange(selectedStartIndex, count));
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListViewItem item = listView.GetItemAt(e.X, e.Y);

            if (item == null)
                return;

            // A double-click remembers the row and writes its current Checked value into the unit
            // of work.
            selectedListViewItem = item;

            SmartScannerAccumulatorUnitOfWork unitOfWork = GetUnitOfWork(currentAccumulator);
            unitOfWork.CheckNode((Node) item.Tag, item.Checked);

            listView.Invalidate(item.Bounds);
        }

        private void listView_MouseClick(object sender, MouseEventArgs e) {
            ListViewItem item = listView.GetItemAt(e.X, e.Y);

            if (item == null)
                return;

            selectedListViewItem = item;

            // Only a click within the first 16 pixels of the row, where the check box is drawn,
            // toggles the check. Clicks elsewhere only remember the row.
            if (e.X >= item.Bounds.Left + 16)
                return;
            
            SmartScannerAccumulatorUnitOfWork unitOfWork = GetUnitOfWork(currentAccumulator);

            item.Checked = !item.Checked;
            Node clickedNode = (Node) item.Tag;
            unitOfWork.CheckNode(clickedNode, item.Checked);

            listView.Invalidate(item.Bounds);

            // With Ctrl held, only the clicked row changes.
            if((ModifierKeys & Keys.Control) == Keys.Control)
                return;

            List<Node> selectedNodes = SelectedNodes();

            // The new state spreads to the selected range only when the clicked node lies inside
            // it.
            if(selectedNodes.Count == 0 || !selectedNodes.Contains(clickedNode))
                return;

            foreach (Node selectedNode in selectedNodes) {
                if(selectedNode == clickedNode)
                    continue;

                ListViewItem selectedItem;
                // Rows already cached are updated and repainted. Rows not yet retrieved are
                // changed only in the unit of work.
                if (cache.TryGetValue(selectedNode, out selectedItem)) {
                    if (selectedItem.Checked != item.Checked) {
                        selectedItem.Checked = item.Checked;
                        listView.Invalidate(selectedItem.Bounds);
                    }
                }

                unitOfWork.CheckNode(selectedNode, item.Checked);
            }
        }

        /// <summary>
        /// Mono ticks a row's check box itself, raising ItemChecked and no MouseClick.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e) {
            // Keeps the unit of work in step with the Checked value the control reports for the
            // row.
            GetUnitOfWork(currentAccumulator).CheckNode((Node) e.Item.Tag, e.Item.Checked);
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e) {
            // Owner drawing is switched on but defers to default painting for items, sub-items and
            // headers.
            e.DrawDefault = true;

            // Hack to make the Checked property correct
            if (!e.Item.Checked) {
                // Assigning true then false leaves the row unchecked but sets the property again
                // on each paint of an unchecked row.
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            e.DrawDefault = true;
        }

        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            e.DrawDefault = true;
        }

        #endregion

        /// <summary>
        /// Creates the unit of work for an accumulator on first request and returns the same one
        /// afterwards, so all its changes add up until OK or Cancel.
        /// </summary>
        SmartScannerAccumulatorUnitOfWork GetUnitOfWork(SmartScannerAccumulator smartScannerAccumulator) {
            SmartScannerAccumulatorUnitOfWork unitOfWork;

            if (!unitOfWorks.TryGetValue(smartScannerAccumulator, out unitOfWork)) {
                unitOfWork = new SmartScannerAccumulatorUnitOfWork(smartScannerAccumulator); 
                unitOfWorks.Add(smartScannerAccumulator, unitOfWork);
            }
            return unitOfWork;
        }

        #region Designer code

        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container owns the context menu and the file icon list.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private IContainer components;
        Label lblDescription;
        PictureComboBox cmbCurrentAccumulator;
        SOSListView listView;
        ColumnHeader clmName;
        ColumnHeader clmPath;
        ColumnHeader clmType;
        ColumnHeader clmSize;
        ColumnHeader clmDateModified;
        ColorButton btnCancel;
        ColorButton btnOk;
        ContextMenuStrip ctxSelectionMenu;
        ToolStripMenuItem mniCheckSelected;
        ToolStripMenuItem mniUncheckSelected;
        /// <summary>
        /// Wired to mniOpenFolder_Click.
        /// </summary>
        ToolStripMenuItem mniOpenLocation;
        ToolStripMenuItem mniOpen;
        ToolStripMenuItem mniCheckAll;
        ToolStripMenuItem mniUncheckAll;
        /// <summary>
        /// Starts empty and grows at runtime with shell icons keyed by extension.
        /// </summary>
        ImageList fileIcons;
        Panel pnlHeader;
        PictureButton picBtnClose;
        Label lblHeader;

        /// <summary>
        /// Sets up a virtual, owner-drawn details list with check boxes. The column Tags are the
        /// keys used by the sort handler, and the header close button is wired to the Cancel
        /// handler.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmSmartScannerResults));
            lblDescription = new Label();
            ctxSelectionMenu = new ContextMenuStrip(components);
            mniOpen = new ToolStripMenuItem();
            mniOpenLocation = new ToolStripMenuItem();
            mniCheckSelected = new ToolStripMenuItem();
            mniUncheckSelected = new ToolStripMenuItem();
            mniCheckAll = new ToolStripMenuItem();
            mniUncheckAll = new ToolStripMenuItem();
            fileIcons = new ImageList(components);
            pnlHeader = new Panel();
            lblHeader = new Label();
            picBtnClose = new PictureButton();
            listView = new SOSListView();
            clmName = new ColumnHeader();
            clmPath = new ColumnHeader();
            clmType = new ColumnHeader();
            clmSize = new ColumnHeader();
            clmDateModified = new ColumnHeader();
            btnOk = new ColorButton();
            btnCancel = new ColorButton();
            cmbCurrentAccumulator = new PictureComboBox();
            ctxSelectionMenu.SuspendLayout();
            pnlHeader.SuspendLayout();
            SuspendLayout();
            // 
            // lblDescription
            // 
            lblDescription.BackColor = Color.Transparent;
            lblDescription.ForeColor = Color.White;
            lblDescription.Location = new Point(12, 24);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(700, 50);
            lblDescription.TabIndex = 1;
            lblDescription.Text = resources.GetString("lblDescription.Text");
            // 
            // ctxSelectionMenu
            // 
            ctxSelectionMenu.Items.AddRange(new ToolStripItem[] { mniOpen, mniOpenLocation, mniCheckSelected, mniUncheckSelected, mniCheckAll, mniUncheckAll });
            ctxSelectionMenu.Name = "ctxSelectionMenu";
            ctxSelectionMenu.Size = new Size(203, 148);
            // 
            // mniOpen
            // 
            mniOpen.Name = "mniOpen";
            mniOpen.Size = new Size(202, 24);
            mniOpen.Text = "Open File";
            mniOpen.Click += mniOpen_Click;
            // 
            // mniOpenLocation
            // 
            mniOpenLocation.Name = "mniOpenLocation";
            mniOpenLocation.Size = new Size(202, 24);
            mniOpenLocation.Text = "Open File Location";
            mniOpenLocation.Click += mniOpenFolder_Click;
            // 
            // mniCheckSelected
            // 
            mniCheckSelected.Name = "mniCheckSelected";
            mniCheckSelected.Size = new Size(202, 24);
            mniCheckSelected.Text = "Check Selected";
            mniCheckSelected.Click += mniCheckSelected_Click;
            // 
            // mniUncheckSelected
            // 
            mniUncheckSelected.Name = "mniUncheckSelected";
            mniUncheckSelected.Size = new Size(202, 24);
            mniUncheckSelected.Text = "Uncheck Selected";
            mniUncheckSelected.Click += mniUncheckSelected_Click;
            // 
            // mniCheckAll
            // 
            mniCheckAll.Name = "mniCheckAll";
            mniCheckAll.Size = new Size(202, 24);
            mniCheckAll.Text = "Check All";
            mniCheckAll.Click += mniCheckAll_Click;
            // 
            // mniUncheckAll
            // 
            mniUncheckAll.Name = "mniUncheckAll";
            mniUncheckAll.Size = new Size(202, 24);
            mniUncheckAll.Text = "Uncheck All";
            mniUncheckAll.Click += mniUncheckAll_Click;
            // 
            // fileIcons
            // 
            fileIcons.ColorDepth = ColorDepth.Depth16Bit;
            fileIcons.ImageSize = new Size(16, 16);
            fileIcons.TransparentColor = Color.White;
            // 
            // pnlHeader
            // 
            pnlHeader.AutoSize = true;
            pnlHeader.Controls.Add(lblHeader);
            pnlHeader.Controls.Add(picBtnClose);
            pnlHeader.Location = new Point(3, 2);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(719, 19);
            pnlHeader.TabIndex = 0;
            pnlHeader.MouseDown += pnlHeader_MouseDown;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.BackColor = Color.Transparent;
            lblHeader.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblHeader.ForeColor = Color.White;
            lblHeader.Location = new Point(4, 2);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(91, 17);
            lblHeader.TabIndex = 0;
            lblHeader.Text = "Scan results";
            lblHeader.MouseDown += pnlHeader_MouseDown;
            // 
            // picBtnClose
            // 
            picBtnClose.Cursor = Cursors.Hand;
            picBtnClose.Location = new Point(702, 2);
            picBtnClose.Name = "picBtnClose";
            picBtnClose.Size = new Size(14, 14);
            picBtnClose.TabIndex = 1;
            picBtnClose.Text = "pictureButton1";
            picBtnClose.Click += btnCancel_Click;
            // 
            // listView
            // 
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView.AutoArrange = false;
            listView.BorderStyle = BorderStyle.FixedSingle;
            listView.CheckBoxes = true;
            listView.Columns.AddRange(new ColumnHeader[] { clmName, clmPath, clmType, clmSize, clmDateModified });
            listView.ContextMenuStrip = ctxSelectionMenu;
            listView.FullRowSelect = true;
            listView.LabelWrap = false;
            listView.Location = new Point(15, 104);
            listView.Margin = new Padding(0);
            listView.Name = "listView";
            listView.OwnerDraw = true;
            listView.Size = new Size(697, 284);
            listView.SmallImageList = fileIcons;
            listView.TabIndex = 3;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.VirtualMode = true;
            listView.MouseDoubleClick += listView_MouseDoubleClick;
            listView.DrawColumnHeader += listView_DrawColumnHeader;
            listView.SortDirectionChange += listView_SortDirectionChange;
            listView.MouseClick += listView_MouseClick;
            listView.DrawItem += listView_DrawItem;
            listView.VirtualItemsSelectionRangeChanged += listView_VirtualItemsSelectionRangeChanged;
            listView.RetrieveVirtualItem += listView_RetrieveVirtualItem;
            listView.DrawSubItem += listView_DrawSubItem;
            listView.ItemChecked += listView_ItemChecked;
            // 
            // clmName
            // 
            clmName.Tag = "Name";
            clmName.Text = "Name";
            clmName.Width = 130;
            // 
            // clmPath
            // 
            clmPath.Tag = "Path";
            clmPath.Text = "Path";
            clmPath.Width = 221;
            // 
            // clmType
            // 
            clmType.Tag = "Type";
            clmType.Text = "Type";
            clmType.Width = 78;
            // 
            // clmSize
            // 
            clmSize.Tag = "Size";
            clmSize.Text = "Size";
            clmSize.Width = 74;
            // 
            // clmDateModified
            // 
            clmDateModified.Tag = "Date Modified";
            clmDateModified.Text = "Date Modified";
            clmDateModified.Width = 97;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.AutoSize = true;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnOk.Location = new Point(556, 397);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 27);
            btnOk.TabIndex = 4;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnCancel.Location = new Point(637, 397);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 27);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // cmbCurrentAccumulator
            // 
            cmbCurrentAccumulator.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCurrentAccumulator.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCurrentAccumulator.FlatStyle = FlatStyle.Flat;
            cmbCurrentAccumulator.FormattingEnabled = true;
            cmbCurrentAccumulator.ImageList = null;
            cmbCurrentAccumulator.ItemHeight = 18;
            cmbCurrentAccumulator.Location = new Point(15, 77);
            cmbCurrentAccumulator.Name = "cmbCurrentAccumulator";
            cmbCurrentAccumulator.Size = new Size(148, 24);
            cmbCurrentAccumulator.TabIndex = 2;
            cmbCurrentAccumulator.SelectedIndexChanged += cmbCurrentAccumulator_SelectedIndexChanged;
            // 
            // FrmSmartScannerResults
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(724, 438);
            Controls.Add(pnlHeader);
            Controls.Add(listView);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(lblDescription);
            Controls.Add(cmbCurrentAccumulator);
            Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSmartScannerResults";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Scan results";
            Load += frmSmartScannerResults_Load;
            ctxSelectionMenu.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
