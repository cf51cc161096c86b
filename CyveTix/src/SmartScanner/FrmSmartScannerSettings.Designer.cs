namespace CyveTix.SmartScanner
{
    partial class FrmSmartScannerSettings
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.RadioButton rbAllFolders;
        private System.Windows.Forms.RadioButton rbJustPersonal;
        private DorbeVex.UI.ColorButton btnAdd;
        private System.Windows.Forms.ListView ltvScanLocations;
        private DorbeVex.UI.ColorButton btnAction;
        private System.Windows.Forms.ColumnHeader clScanLocations;
        private System.Windows.Forms.ColumnHeader clType;
        private DorbeVex.UI.PictureComboBox cmbSelectedFilter;
        private System.Windows.Forms.Label lblGreater;
        private System.Windows.Forms.Label lblSmaller;
        private System.Windows.Forms.NumericUpDown numSmallerThan;
        private System.Windows.Forms.NumericUpDown numLargerThan;
        private DorbeVex.UI.ColorButton btnCancel;
        private DorbeVex.UI.ColorButton btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmBoxSmallerThanUnit;
        private System.Windows.Forms.ComboBox cmBoxLargerThanUnit;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeader;
        private DorbeVex.UI.PictureButton picBtnClose;
        private System.Windows.Forms.ToolTip toolTipMinSize;
        private System.Windows.Forms.ToolTip toolTipMaxSize;
        private System.Windows.Forms.Label lblSizeInfo;
        private System.Windows.Forms.GroupBox gbFoldersToScan;
        private System.Windows.Forms.GroupBox gbFilterCriterias;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDescription = new System.Windows.Forms.Label();
            this.ltvScanLocations = new System.Windows.Forms.ListView();
            this.clScanLocations = new System.Windows.Forms.ColumnHeader();
            this.clType = new System.Windows.Forms.ColumnHeader();
            this.rbAllFolders = new System.Windows.Forms.RadioButton();
            this.rbJustPersonal = new System.Windows.Forms.RadioButton();
            this.lblSizeInfo = new System.Windows.Forms.Label();
            this.cmBoxLargerThanUnit = new System.Windows.Forms.ComboBox();
            this.cmBoxSmallerThanUnit = new System.Windows.Forms.ComboBox();
            this.numLargerThan = new System.Windows.Forms.NumericUpDown();
            this.numSmallerThan = new System.Windows.Forms.NumericUpDown();
            this.lblGreater = new System.Windows.Forms.Label();
            this.lblSmaller = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbFilterCriterias = new System.Windows.Forms.GroupBox();
            this.gbFoldersToScan = new System.Windows.Forms.GroupBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.toolTipMinSize = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipMaxSize = new System.Windows.Forms.ToolTip(this.components);
            this.picBtnClose = new DorbeVex.UI.PictureButton();
            this.cmbSelectedFilter = new DorbeVex.UI.PictureComboBox();
            this.btnAction = new DorbeVex.UI.ColorButton();
            this.btnAdd = new DorbeVex.UI.ColorButton();
            this.btnCancel = new DorbeVex.UI.ColorButton();
            this.btnOk = new DorbeVex.UI.ColorButton();
            ((System.ComponentModel.ISupportInitialize)(this.numLargerThan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmallerThan)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbFilterCriterias.SuspendLayout();
            this.gbFoldersToScan.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDescription.ForeColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(8, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(336, 33);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Select how you want So Simple File Select to scan. Add or ignore folders, make individual settings for each filter type.";
            // 
            // ltvScanLocations
            // 
            this.ltvScanLocations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltvScanLocations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clScanLocations,
            this.clType});
            this.ltvScanLocations.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ltvScanLocations.FullRowSelect = true;
            this.ltvScanLocations.HideSelection = false;
            this.ltvScanLocations.Location = new System.Drawing.Point(11, 67);
            this.ltvScanLocations.MultiSelect = false;
            this.ltvScanLocations.Name = "ltvScanLocations";
            this.ltvScanLocations.Size = new System.Drawing.Size(314, 121);
            this.ltvScanLocations.TabIndex = 2;
            this.ltvScanLocations.UseCompatibleStateImageBehavior = false;
            this.ltvScanLocations.View = System.Windows.Forms.View.Details;
            this.ltvScanLocations.SelectedIndexChanged += new System.EventHandler(this.ltvScanLocations_SelectedIndexChanged);
            // 
            // clScanLocations
            // 
            this.clScanLocations.Text = "Scan Locations";
            this.clScanLocations.Width = 220;
            // 
            // clType
            // 
            this.clType.Text = "Type";
            this.clType.Width = 80;
            // 
            // rbAllFolders
            // 
            this.rbAllFolders.AutoSize = true;
            this.rbAllFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbAllFolders.ForeColor = System.Drawing.Color.White;
            this.rbAllFolders.Location = new System.Drawing.Point(11, 23);
            this.rbAllFolders.Name = "rbAllFolders";
            this.rbAllFolders.Size = new System.Drawing.Size(275, 19);
            this.rbAllFolders.TabIndex = 1;
            this.rbAllFolders.Text = "All folders except system and program folders";
            this.rbAllFolders.UseVisualStyleBackColor = true;
            this.rbAllFolders.CheckedChanged += new System.EventHandler(this.rbAllFolders_CheckedChanged);
            // 
            // rbJustPersonal
            // 
            this.rbJustPersonal.AutoSize = true;
            this.rbJustPersonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbJustPersonal.ForeColor = System.Drawing.Color.White;
            this.rbJustPersonal.Location = new System.Drawing.Point(11, 42);
            this.rbJustPersonal.Name = "rbJustPersonal";
            this.rbJustPersonal.Size = new System.Drawing.Size(160, 19);
            this.rbJustPersonal.TabIndex = 0;
            this.rbJustPersonal.Text = "Just my personal folders";
            this.rbJustPersonal.UseVisualStyleBackColor = true;
            this.rbJustPersonal.CheckedChanged += new System.EventHandler(this.rbJustPersonal_CheckedChanged);
            // 
            // lblSizeInfo
            // 
            this.lblSizeInfo.AutoSize = true;
            this.lblSizeInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSizeInfo.ForeColor = System.Drawing.Color.White;
            this.lblSizeInfo.Location = new System.Drawing.Point(6, 17);
            this.lblSizeInfo.Name = "lblSizeInfo";
            this.lblSizeInfo.Size = new System.Drawing.Size(309, 15);
            this.lblSizeInfo.TabIndex = 9;
            this.lblSizeInfo.Text = "Hover your mouse over each label for more information.";
            // 
            // cmBoxLargerThanUnit
            // 
            this.cmBoxLargerThanUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxLargerThanUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmBoxLargerThanUnit.FormattingEnabled = true;
            this.cmBoxLargerThanUnit.Location = new System.Drawing.Point(294, 63);
            this.cmBoxLargerThanUnit.Name = "cmBoxLargerThanUnit";
            this.cmBoxLargerThanUnit.Size = new System.Drawing.Size(40, 21);
            this.cmBoxLargerThanUnit.TabIndex = 8;
            // 
            // cmBoxSmallerThanUnit
            // 
            this.cmBoxSmallerThanUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxSmallerThanUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmBoxSmallerThanUnit.FormattingEnabled = true;
            this.cmBoxSmallerThanUnit.Location = new System.Drawing.Point(294, 36);
            this.cmBoxSmallerThanUnit.Margin = new System.Windows.Forms.Padding(0);
            this.cmBoxSmallerThanUnit.Name = "cmBoxSmallerThanUnit";
            this.cmBoxSmallerThanUnit.Size = new System.Drawing.Size(40, 21);
            this.cmBoxSmallerThanUnit.TabIndex = 7;
            // 
            // numLargerThan
            // 
            this.numLargerThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numLargerThan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numLargerThan.Location = new System.Drawing.Point(240, 63);
            this.numLargerThan.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numLargerThan.Name = "numLargerThan";
            this.numLargerThan.Size = new System.Drawing.Size(53, 20);
            this.numLargerThan.TabIndex = 6;
            // 
            // numSmallerThan
            // 
            this.numSmallerThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSmallerThan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numSmallerThan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numSmallerThan.Location = new System.Drawing.Point(240, 36);
            this.numSmallerThan.Margin = new System.Windows.Forms.Padding(0);
            this.numSmallerThan.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numSmallerThan.Name = "numSmallerThan";
            this.numSmallerThan.Size = new System.Drawing.Size(53, 20);
            this.numSmallerThan.TabIndex = 5;
            // 
            // lblGreater
            // 
            this.lblGreater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGreater.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGreater.ForeColor = System.Drawing.Color.White;
            this.lblGreater.Location = new System.Drawing.Point(109, 63);
            this.lblGreater.Name = "lblGreater";
            this.lblGreater.Size = new System.Drawing.Size(126, 20);
            this.lblGreater.TabIndex = 4;
            this.lblGreater.Text = "Skip files larger than:";
            this.lblGreater.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSmaller
            // 
            this.lblSmaller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSmaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSmaller.ForeColor = System.Drawing.Color.White;
            this.lblSmaller.Location = new System.Drawing.Point(109, 36);
            this.lblSmaller.Name = "lblSmaller";
            this.lblSmaller.Size = new System.Drawing.Size(126, 20);
            this.lblSmaller.TabIndex = 3;
            this.lblSmaller.Text = "Skip files smaller than:";
            this.lblSmaller.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.gbFilterCriterias);
            this.panel1.Controls.Add(this.gbFoldersToScan);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Location = new System.Drawing.Point(2, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(358, 415);
            this.panel1.TabIndex = 7;
            // 
            // gbFilterCriterias
            // 
            this.gbFilterCriterias.Controls.Add(this.lblSizeInfo);
            this.gbFilterCriterias.Controls.Add(this.cmbSelectedFilter);
            this.gbFilterCriterias.Controls.Add(this.lblSmaller);
            this.gbFilterCriterias.Controls.Add(this.cmBoxLargerThanUnit);
            this.gbFilterCriterias.Controls.Add(this.lblGreater);
            this.gbFilterCriterias.Controls.Add(this.cmBoxSmallerThanUnit);
            this.gbFilterCriterias.Controls.Add(this.numSmallerThan);
            this.gbFilterCriterias.Controls.Add(this.numLargerThan);
            this.gbFilterCriterias.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gbFilterCriterias.ForeColor = System.Drawing.Color.White;
            this.gbFilterCriterias.Location = new System.Drawing.Point(10, 279);
            this.gbFilterCriterias.Name = "gbFilterCriterias";
            this.gbFilterCriterias.Size = new System.Drawing.Size(338, 95);
            this.gbFilterCriterias.TabIndex = 9;
            this.gbFilterCriterias.TabStop = false;
            this.gbFilterCriterias.Text = "Set criteria for each filter type";
            // 
            // gbFoldersToScan
            // 
            this.gbFoldersToScan.Controls.Add(this.ltvScanLocations);
            this.gbFoldersToScan.Controls.Add(this.btnAction);
            this.gbFoldersToScan.Controls.Add(this.rbJustPersonal);
            this.gbFoldersToScan.Controls.Add(this.btnAdd);
            this.gbFoldersToScan.Controls.Add(this.rbAllFolders);
            this.gbFoldersToScan.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.gbFoldersToScan.ForeColor = System.Drawing.Color.White;
            this.gbFoldersToScan.Location = new System.Drawing.Point(10, 42);
            this.gbFoldersToScan.Name = "gbFoldersToScan";
            this.gbFoldersToScan.Size = new System.Drawing.Size(338, 230);
            this.gbFoldersToScan.TabIndex = 10;
            this.gbFoldersToScan.TabStop = false;
            this.gbFoldersToScan.Text = "Select the folders to scan";
            // 
            // pnlHeader
            // 
            this.pnlHeader.AutoSize = true;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Controls.Add(this.picBtnClose);
            this.pnlHeader.Location = new System.Drawing.Point(2, 2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(358, 19);
            this.pnlHeader.TabIndex = 8;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Location = new System.Drawing.Point(4, 2);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(195, 17);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "Scan settings and locations";
            this.lblHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // toolTipMinSize
            // 
            this.toolTipMinSize.IsBalloon = true;
            this.toolTipMinSize.UseAnimation = false;
            this.toolTipMinSize.UseFading = false;
            // 
            // toolTipMaxSize
            // 
            this.toolTipMaxSize.IsBalloon = true;
            this.toolTipMaxSize.UseAnimation = false;
            this.toolTipMaxSize.UseFading = false;
            // 
            // picBtnClose
            // 
            this.picBtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBtnClose.Location = new System.Drawing.Point(341, 2);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Size = new System.Drawing.Size(14, 14);
            this.picBtnClose.TabIndex = 0;
            this.picBtnClose.Text = "pictureButton1";
            this.picBtnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbSelectedFilter
            // 
            this.cmbSelectedFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSelectedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectedFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectedFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbSelectedFilter.FormattingEnabled = true;
            this.cmbSelectedFilter.ImageList = null;
            this.cmbSelectedFilter.ItemHeight = 18;
            this.cmbSelectedFilter.Location = new System.Drawing.Point(6, 36);
            this.cmbSelectedFilter.Margin = new System.Windows.Forms.Padding(0);
            this.cmbSelectedFilter.Name = "cmbSelectedFilter";
            this.cmbSelectedFilter.Size = new System.Drawing.Size(100, 24);
            this.cmbSelectedFilter.TabIndex = 2;
            this.cmbSelectedFilter.SelectedIndexChanged += new System.EventHandler(this.cmbSelectedFilter_SelectedIndexChanged);
            // 
            // btnAction
            // 
            this.btnAction.AutoSize = true;
            this.btnAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnAction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAction.Location = new System.Drawing.Point(102, 193);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(82, 27);
            this.btnAction.TabIndex = 4;
            this.btnAction.Text = "Remove";
            this.btnAction.UseVisualStyleBackColor = true;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Location = new System.Drawing.Point(11, 193);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 27);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(265, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(172, 380);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(82, 27);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSmartScannerSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(362, 438);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSmartScannerSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scan settings and locations";
            ((System.ComponentModel.ISupportInitialize)(this.numLargerThan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmallerThan)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbFilterCriterias.ResumeLayout(false);
            this.gbFilterCriterias.PerformLayout();
            this.gbFoldersToScan.ResumeLayout(false);
            this.gbFoldersToScan.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
