namespace CyveTix.SmartScanner
{
    partial class FrmSmartScanner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblScanning = new System.Windows.Forms.Label();
            this.pnlDocuments = new System.Windows.Forms.Panel();
            this.uControlFilesSizeDoc = new CyveTix.SmartScanner.uControlFilesSize();
            this.lblTooltipDoc = new System.Windows.Forms.LinkLabel();
            this.lblFilterNameDoc = new System.Windows.Forms.Label();
            this.chkEnableDoc = new System.Windows.Forms.CheckBox();
            this.pnlImages = new System.Windows.Forms.Panel();
            this.uControlFilesSizeImg = new CyveTix.SmartScanner.uControlFilesSize();
            this.lblTooltipImg = new System.Windows.Forms.LinkLabel();
            this.lblFilterNameImg = new System.Windows.Forms.Label();
            this.chkEnableImg = new System.Windows.Forms.CheckBox();
            this.pnlMusic = new System.Windows.Forms.Panel();
            this.uControlFilesSizeMusic = new CyveTix.SmartScanner.uControlFilesSize();
            this.lblTooltipMusic = new System.Windows.Forms.LinkLabel();
            this.lblFilterNameMusic = new System.Windows.Forms.Label();
            this.chkEnableMusic = new System.Windows.Forms.CheckBox();
            this.pnlVideos = new System.Windows.Forms.Panel();
            this.uControlFilesSizeVideo = new CyveTix.SmartScanner.uControlFilesSize();
            this.lblTooltipVideo = new System.Windows.Forms.LinkLabel();
            this.lblFilterNameVideo = new System.Windows.Forms.Label();
            this.chkEnableVideo = new System.Windows.Forms.CheckBox();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.uControlFilesSizeTotal = new CyveTix.SmartScanner.uControlFilesSize();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new DorbeVex.UI.ColorButton();
            this.btnAcceptResults = new DorbeVex.UI.ColorButton();
            this.btnViewEditResults = new DorbeVex.UI.ColorButton();
            this.btnModifyScanSettings = new DorbeVex.UI.ColorButton();
            this.pnlDocuments.SuspendLayout();
            this.pnlImages.SuspendLayout();
            this.pnlMusic.SuspendLayout();
            this.pnlVideos.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDescription.ForeColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(13, 39);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(336, 31);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "VALSAFEN Online Backup can discover your data risk and help you set up your protection" +
    " rapidly.";
            // 
            // lblScanning
            // 
            this.lblScanning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblScanning.BackColor = System.Drawing.Color.Transparent;
            this.lblScanning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScanning.ForeColor = System.Drawing.Color.White;
            this.lblScanning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScanning.Location = new System.Drawing.Point(13, 70);
            this.lblScanning.Name = "lblScanning";
            this.lblScanning.Size = new System.Drawing.Size(134, 39);
            this.lblScanning.TabIndex = 7;
            this.lblScanning.Text = "Scanning...";
            this.lblScanning.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblScanning.Visible = false;
            // 
            // pnlDocuments
            // 
            this.pnlDocuments.BackColor = System.Drawing.Color.Transparent;
            this.pnlDocuments.Controls.Add(this.uControlFilesSizeDoc);
            this.pnlDocuments.Controls.Add(this.lblTooltipDoc);
            this.pnlDocuments.Controls.Add(this.lblFilterNameDoc);
            this.pnlDocuments.Controls.Add(this.chkEnableDoc);
            this.pnlDocuments.Location = new System.Drawing.Point(12, 31);
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.Size = new System.Drawing.Size(315, 39);
            this.pnlDocuments.TabIndex = 12;
            // 
            // uControlFilesSizeDoc
            // 
            this.uControlFilesSizeDoc.FilesCount = 0;
            this.uControlFilesSizeDoc.FilesSize = ((ulong)(0ul));
            this.uControlFilesSizeDoc.Location = new System.Drawing.Point(187, 3);
            this.uControlFilesSizeDoc.Name = "uControlFilesSizeDoc";
            this.uControlFilesSizeDoc.Size = new System.Drawing.Size(116, 34);
            this.uControlFilesSizeDoc.TabIndex = 25;
            // 
            // lblTooltipDoc
            // 
            this.lblTooltipDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTooltipDoc.AutoSize = true;
            this.lblTooltipDoc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblTooltipDoc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblTooltipDoc.Location = new System.Drawing.Point(125, 13);
            this.lblTooltipDoc.Name = "lblTooltipDoc";
            this.lblTooltipDoc.Size = new System.Drawing.Size(13, 14);
            this.lblTooltipDoc.TabIndex = 21;
            this.lblTooltipDoc.TabStop = true;
            this.lblTooltipDoc.Text = "?";
            this.lblTooltipDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterNameDoc
            // 
            this.lblFilterNameDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterNameDoc.AutoSize = true;
            this.lblFilterNameDoc.BackColor = System.Drawing.Color.Transparent;
            this.lblFilterNameDoc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFilterNameDoc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblFilterNameDoc.Location = new System.Drawing.Point(56, 13);
            this.lblFilterNameDoc.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFilterNameDoc.Name = "lblFilterNameDoc";
            this.lblFilterNameDoc.Size = new System.Drawing.Size(69, 14);
            this.lblFilterNameDoc.TabIndex = 24;
            this.lblFilterNameDoc.Text = "Documents";
            this.lblFilterNameDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableDoc
            // 
            this.chkEnableDoc.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableDoc.Location = new System.Drawing.Point(11, 3);
            this.chkEnableDoc.Name = "chkEnableDoc";
            this.chkEnableDoc.Size = new System.Drawing.Size(56, 34);
            this.chkEnableDoc.TabIndex = 18;
            this.chkEnableDoc.Tag = "Documents";
            this.chkEnableDoc.UseVisualStyleBackColor = false;
            this.chkEnableDoc.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // pnlImages
            // 
            this.pnlImages.BackColor = System.Drawing.Color.Transparent;
            this.pnlImages.Controls.Add(this.uControlFilesSizeImg);
            this.pnlImages.Controls.Add(this.lblTooltipImg);
            this.pnlImages.Controls.Add(this.lblFilterNameImg);
            this.pnlImages.Controls.Add(this.chkEnableImg);
            this.pnlImages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pnlImages.Location = new System.Drawing.Point(12, 80);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.Size = new System.Drawing.Size(315, 39);
            this.pnlImages.TabIndex = 25;
            // 
            // uControlFilesSizeImg
            // 
            this.uControlFilesSizeImg.FilesCount = 0;
            this.uControlFilesSizeImg.FilesSize = ((ulong)(0ul));
            this.uControlFilesSizeImg.Location = new System.Drawing.Point(187, 3);
            this.uControlFilesSizeImg.Name = "uControlFilesSizeImg";
            this.uControlFilesSizeImg.Size = new System.Drawing.Size(116, 34);
            this.uControlFilesSizeImg.TabIndex = 26;
            // 
            // lblTooltipImg
            // 
            this.lblTooltipImg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTooltipImg.AutoSize = true;
            this.lblTooltipImg.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblTooltipImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblTooltipImg.Location = new System.Drawing.Point(102, 13);
            this.lblTooltipImg.Name = "lblTooltipImg";
            this.lblTooltipImg.Size = new System.Drawing.Size(13, 14);
            this.lblTooltipImg.TabIndex = 21;
            this.lblTooltipImg.TabStop = true;
            this.lblTooltipImg.Text = "?";
            this.lblTooltipImg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterNameImg
            // 
            this.lblFilterNameImg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterNameImg.AutoSize = true;
            this.lblFilterNameImg.BackColor = System.Drawing.Color.Transparent;
            this.lblFilterNameImg.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFilterNameImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblFilterNameImg.Location = new System.Drawing.Point(56, 13);
            this.lblFilterNameImg.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFilterNameImg.Name = "lblFilterNameImg";
            this.lblFilterNameImg.Size = new System.Drawing.Size(46, 14);
            this.lblFilterNameImg.TabIndex = 24;
            this.lblFilterNameImg.Text = "Images";
            this.lblFilterNameImg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableImg
            // 
            this.chkEnableImg.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableImg.Location = new System.Drawing.Point(11, 3);
            this.chkEnableImg.Name = "chkEnableImg";
            this.chkEnableImg.Size = new System.Drawing.Size(56, 34);
            this.chkEnableImg.TabIndex = 18;
            this.chkEnableImg.Tag = "Images";
            this.chkEnableImg.UseVisualStyleBackColor = false;
            this.chkEnableImg.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // pnlMusic
            // 
            this.pnlMusic.BackColor = System.Drawing.Color.Transparent;
            this.pnlMusic.Controls.Add(this.uControlFilesSizeMusic);
            this.pnlMusic.Controls.Add(this.lblTooltipMusic);
            this.pnlMusic.Controls.Add(this.lblFilterNameMusic);
            this.pnlMusic.Controls.Add(this.chkEnableMusic);
            this.pnlMusic.Location = new System.Drawing.Point(12, 128);
            this.pnlMusic.Name = "pnlMusic";
            this.pnlMusic.Size = new System.Drawing.Size(315, 39);
            this.pnlMusic.TabIndex = 26;
            // 
            // uControlFilesSizeMusic
            // 
            this.uControlFilesSizeMusic.FilesCount = 0;
            this.uControlFilesSizeMusic.FilesSize = ((ulong)(0ul));
            this.uControlFilesSizeMusic.Location = new System.Drawing.Point(187, 3);
            this.uControlFilesSizeMusic.Name = "uControlFilesSizeMusic";
            this.uControlFilesSizeMusic.Size = new System.Drawing.Size(116, 34);
            this.uControlFilesSizeMusic.TabIndex = 26;
            // 
            // lblTooltipMusic
            // 
            this.lblTooltipMusic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTooltipMusic.AutoSize = true;
            this.lblTooltipMusic.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblTooltipMusic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblTooltipMusic.Location = new System.Drawing.Point(92, 13);
            this.lblTooltipMusic.Name = "lblTooltipMusic";
            this.lblTooltipMusic.Size = new System.Drawing.Size(13, 14);
            this.lblTooltipMusic.TabIndex = 21;
            this.lblTooltipMusic.TabStop = true;
            this.lblTooltipMusic.Text = "?";
            this.lblTooltipMusic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterNameMusic
            // 
            this.lblFilterNameMusic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterNameMusic.AutoSize = true;
            this.lblFilterNameMusic.BackColor = System.Drawing.Color.Transparent;
            this.lblFilterNameMusic.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFilterNameMusic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblFilterNameMusic.Location = new System.Drawing.Point(56, 13);
            this.lblFilterNameMusic.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFilterNameMusic.Name = "lblFilterNameMusic";
            this.lblFilterNameMusic.Size = new System.Drawing.Size(36, 14);
            this.lblFilterNameMusic.TabIndex = 24;
            this.lblFilterNameMusic.Text = "Music";
            this.lblFilterNameMusic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableMusic
            // 
            this.chkEnableMusic.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableMusic.Location = new System.Drawing.Point(11, 3);
            this.chkEnableMusic.Name = "chkEnableMusic";
            this.chkEnableMusic.Size = new System.Drawing.Size(56, 34);
            this.chkEnableMusic.TabIndex = 18;
            this.chkEnableMusic.Tag = "Music";
            this.chkEnableMusic.UseVisualStyleBackColor = false;
            this.chkEnableMusic.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // pnlVideos
            // 
            this.pnlVideos.BackColor = System.Drawing.Color.Transparent;
            this.pnlVideos.Controls.Add(this.uControlFilesSizeVideo);
            this.pnlVideos.Controls.Add(this.lblTooltipVideo);
            this.pnlVideos.Controls.Add(this.lblFilterNameVideo);
            this.pnlVideos.Controls.Add(this.chkEnableVideo);
            this.pnlVideos.Location = new System.Drawing.Point(12, 177);
            this.pnlVideos.Name = "pnlVideos";
            this.pnlVideos.Size = new System.Drawing.Size(315, 39);
            this.pnlVideos.TabIndex = 27;
            // 
            // uControlFilesSizeVideo
            // 
            this.uControlFilesSizeVideo.FilesCount = 0;
            this.uControlFilesSizeVideo.FilesSize = ((ulong)(0ul));
            this.uControlFilesSizeVideo.Location = new System.Drawing.Point(187, 3);
            this.uControlFilesSizeVideo.Name = "uControlFilesSizeVideo";
            this.uControlFilesSizeVideo.Size = new System.Drawing.Size(116, 34);
            this.uControlFilesSizeVideo.TabIndex = 26;
            // 
            // lblTooltipVideo
            // 
            this.lblTooltipVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTooltipVideo.AutoSize = true;
            this.lblTooltipVideo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblTooltipVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblTooltipVideo.Location = new System.Drawing.Point(99, 13);
            this.lblTooltipVideo.Name = "lblTooltipVideo";
            this.lblTooltipVideo.Size = new System.Drawing.Size(13, 14);
            this.lblTooltipVideo.TabIndex = 21;
            this.lblTooltipVideo.TabStop = true;
            this.lblTooltipVideo.Text = "?";
            this.lblTooltipVideo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterNameVideo
            // 
            this.lblFilterNameVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterNameVideo.AutoSize = true;
            this.lblFilterNameVideo.BackColor = System.Drawing.Color.Transparent;
            this.lblFilterNameVideo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFilterNameVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblFilterNameVideo.Location = new System.Drawing.Point(56, 13);
            this.lblFilterNameVideo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFilterNameVideo.Name = "lblFilterNameVideo";
            this.lblFilterNameVideo.Size = new System.Drawing.Size(43, 14);
            this.lblFilterNameVideo.TabIndex = 24;
            this.lblFilterNameVideo.Text = "Videos";
            this.lblFilterNameVideo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableVideo
            // 
            this.chkEnableVideo.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableVideo.Location = new System.Drawing.Point(11, 3);
            this.chkEnableVideo.Name = "chkEnableVideo";
            this.chkEnableVideo.Size = new System.Drawing.Size(56, 34);
            this.chkEnableVideo.TabIndex = 18;
            this.chkEnableVideo.Tag = "Videos";
            this.chkEnableVideo.UseVisualStyleBackColor = false;
            this.chkEnableVideo.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // pnlTotal
            // 
            this.pnlTotal.BackColor = System.Drawing.Color.Transparent;
            this.pnlTotal.Controls.Add(this.uControlFilesSizeTotal);
            this.pnlTotal.Controls.Add(this.lblTotal);
            this.pnlTotal.Location = new System.Drawing.Point(12, 228);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(315, 41);
            this.pnlTotal.TabIndex = 28;
            // 
            // uControlFilesSizeTotal
            // 
            this.uControlFilesSizeTotal.FilesCount = 0;
            this.uControlFilesSizeTotal.FilesSize = ((ulong)(0ul));
            this.uControlFilesSizeTotal.Location = new System.Drawing.Point(187, 3);
            this.uControlFilesSizeTotal.Name = "uControlFilesSizeTotal";
            this.uControlFilesSizeTotal.Size = new System.Drawing.Size(116, 34);
            this.uControlFilesSizeTotal.TabIndex = 26;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            this.lblTotal.Location = new System.Drawing.Point(56, 13);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(38, 14);
            this.lblTotal.TabIndex = 24;
            this.lblTotal.Text = "Total";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(8, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(187, 21);
            this.lblTitle.TabIndex = 33;
            this.lblTitle.Text = "So Simple File Select";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.pnlDocuments);
            this.groupBox1.Controls.Add(this.pnlMusic);
            this.groupBox1.Controls.Add(this.pnlVideos);
            this.groupBox1.Controls.Add(this.pnlTotal);
            this.groupBox1.Controls.Add(this.pnlImages);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(10, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(339, 281);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Please select filter types";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(282, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAcceptResults
            // 
            this.btnAcceptResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcceptResults.AutoSize = true;
            this.btnAcceptResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnAcceptResults.Location = new System.Drawing.Point(170, 397);
            this.btnAcceptResults.Name = "btnAcceptResults";
            this.btnAcceptResults.Size = new System.Drawing.Size(107, 27);
            this.btnAcceptResults.TabIndex = 5;
            this.btnAcceptResults.Text = "Accept results";
            this.btnAcceptResults.UseVisualStyleBackColor = true;
            this.btnAcceptResults.Click += new System.EventHandler(this.btnAcceptResults_Click);
            // 
            // btnViewEditResults
            // 
            this.btnViewEditResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewEditResults.AutoSize = true;
            this.btnViewEditResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnViewEditResults.Location = new System.Drawing.Point(12, 397);
            this.btnViewEditResults.Name = "btnViewEditResults";
            this.btnViewEditResults.Size = new System.Drawing.Size(132, 27);
            this.btnViewEditResults.TabIndex = 4;
            this.btnViewEditResults.Text = "View/edit results...";
            this.btnViewEditResults.UseVisualStyleBackColor = true;
            this.btnViewEditResults.Click += new System.EventHandler(this.btnViewEditResults_Click);
            // 
            // btnModifyScanSettings
            // 
            this.btnModifyScanSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyScanSettings.AutoSize = true;
            this.btnModifyScanSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnModifyScanSettings.Location = new System.Drawing.Point(192, 82);
            this.btnModifyScanSettings.Name = "btnModifyScanSettings";
            this.btnModifyScanSettings.Size = new System.Drawing.Size(158, 27);
            this.btnModifyScanSettings.TabIndex = 3;
            this.btnModifyScanSettings.Text = "Modify scan settings...";
            this.btnModifyScanSettings.UseVisualStyleBackColor = true;
            this.btnModifyScanSettings.Click += new System.EventHandler(this.btnModifyScanSettings_Click);
            // 
            // FrmSmartScanner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(362, 438);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblScanning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAcceptResults);
            this.Controls.Add(this.btnViewEditResults);
            this.Controls.Add(this.btnModifyScanSettings);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSmartScanner";
            this.ShowInTaskbar = false;
            this.Text = "So Simple File Select";
            this.Load += new System.EventHandler(this.frmSmartScanner_Load);
            this.pnlDocuments.ResumeLayout(false);
            this.pnlDocuments.PerformLayout();
            this.pnlImages.ResumeLayout(false);
            this.pnlImages.PerformLayout();
            this.pnlMusic.ResumeLayout(false);
            this.pnlMusic.PerformLayout();
            this.pnlVideos.ResumeLayout(false);
            this.pnlVideos.PerformLayout();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private DorbeVex.UI.ColorButton btnModifyScanSettings;
        private DorbeVex.UI.ColorButton btnViewEditResults;
        private DorbeVex.UI.ColorButton btnAcceptResults;
        private DorbeVex.UI.ColorButton btnCancel;
        private System.Windows.Forms.Label lblScanning;
        private System.Windows.Forms.Panel pnlDocuments;
        private System.Windows.Forms.LinkLabel lblTooltipDoc;
        public System.Windows.Forms.Label lblFilterNameDoc;
        private System.Windows.Forms.CheckBox chkEnableDoc;
        private System.Windows.Forms.Panel pnlImages;
        private System.Windows.Forms.LinkLabel lblTooltipImg;
        public System.Windows.Forms.Label lblFilterNameImg;
        private System.Windows.Forms.CheckBox chkEnableImg;
        private System.Windows.Forms.Panel pnlMusic;
        private System.Windows.Forms.LinkLabel lblTooltipMusic;
        public System.Windows.Forms.Label lblFilterNameMusic;
        private System.Windows.Forms.CheckBox chkEnableMusic;
        private System.Windows.Forms.Panel pnlVideos;
        private System.Windows.Forms.LinkLabel lblTooltipVideo;
        public System.Windows.Forms.Label lblFilterNameVideo;
        private System.Windows.Forms.CheckBox chkEnableVideo;
        private System.Windows.Forms.Panel pnlTotal;
        public System.Windows.Forms.Label lblTotal;
        private uControlFilesSize uControlFilesSizeDoc;
        private uControlFilesSize uControlFilesSizeImg;
        private uControlFilesSize uControlFilesSizeMusic;
        private uControlFilesSize uControlFilesSizeVideo;
        private uControlFilesSize uControlFilesSizeTotal;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
