/*
 * A small two-row control that shows a file count and a total size next to "Files:" and "Size:"
 * captions. Setting FilesCount or FilesSize stores the value and at once rewrites the matching
 * label, so callers only assign the properties. The getters return the stored fields, not the
 * label text. All layout is fixed in InitializeComponent, with the captions at x=3 and the values
 * at x=33.
 */
namespace CyveTix.SmartScanner
{
    using DorbeVex.Common;
    using DorbeVex.UI;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for uControlFilesSize.
    /// </summary>
    public class uControlFilesSize : UserControl
    {
        /// <summary>
        /// Kept apart from the label so the getter returns the number rather than display text; it
        /// is 0 until set.
        /// </summary>
        private int filesCount;
        /// <summary>
        /// Stored as ulong, so no negative size can be held; it is formatted only when the setter
        /// runs.
        /// </summary>
        private ulong filesSize;
        private IContainer components = null;

        /// <summary>
        /// Shows FilesSize as formatted text, and "&lt;Size&gt;" until the first assignment.
        /// </summary>
        private Label lblFileSize;
        /// <summary>
        /// Shows FilesCount, and "&lt;Count&gt;" until the first assignment.
        /// </summary>
        private Label lblFilesCount;
        /// <summary>
        /// Static "Size:" caption to the left of lblFileSize in the second row.
        /// </summary>
        private Label lblSize;
        /// <summary>
        /// Static "Files:" caption to the left of lblFilesCount in the first row.
        /// </summary>
        private Label lblFiles;

        /// <summary>
        /// Initializes a new instance of uControlFilesSize class.
        /// </summary>
        public uControlFilesSize()
        {
            // After this call the value labels show their placeholder text until both properties
            // are assigned.
            InitializeComponent ();
        }

        public ulong FilesSize
        {
            get
            {
                return filesSize;
            }
            set
            {
                filesSize = value;
                // ToSizeString must be an extension method, since ulong has no instance method by
                // that name; the label shows whatever text it returns.
                lblFileSize.Text = filesSize.ToSizeString ();
            }
        }

        public int FilesCount
        {
            get
            {
                return filesCount;
            }
            set
            {
                filesCount = value;
                // The default int format gives plain digits without grouping, so 1500 shows as
                // "1500".
                lblFilesCount.Text = filesCount.ToString ();
            }
        }

        /// <summary>
        /// When disposing is true, the designer container is released before the base class
        /// disposes the labels.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose ();
            }

            base.Dispose (disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent ()
        {
            this.lblFileSize = new System.Windows.Forms.Label ();
            this.lblFilesCount = new System.Windows.Forms.Label ();
            this.lblSize = new System.Windows.Forms.Label ();
            this.lblFiles = new System.Windows.Forms.Label ();
            // Layout is suspended while the four labels are configured and resumed at the end, so
            // positions are applied once.
            this.SuspendLayout ();
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // With the Bottom|Left anchor above, the size row keeps its distance from the bottom
            // edge if the control is resized, while the count row keeps the default Top|Left
            // anchor.
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            // Value labels are bold and caption labels regular, all 11-pixel Tahoma;
            // GraphicsUnit.Pixel gives the size in pixels, not points.
            this.lblFileSize.Font = new System.Drawing.Font ("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            // Second row at y=19; the first row is at y=3, so the 14-pixel-high rows are 16 pixels
            // apart.
            this.lblFileSize.Location = new System.Drawing.Point (33, 19);
            this.lblFileSize.Name = "lblFileSize";
            // Because AutoSize is on, this is only the starting size; longer size text makes the
            // label grow rightwards from x=33.
            this.lblFileSize.Size = new System.Drawing.Size (51, 14);
            this.lblFileSize.TabIndex = 27;
            this.lblFileSize.Text = "<Size>";
            // 
            // lblFilesCount
            // 
            this.lblFilesCount.AutoSize = true;
            this.lblFilesCount.BackColor = System.Drawing.Color.Transparent;
            this.lblFilesCount.Font = new System.Drawing.Font ("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFilesCount.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(152)))));
            // The value column starts at x=33 in both rows, so the count and the size line up.
            this.lblFilesCount.Location = new System.Drawing.Point (33, 3);
            this.lblFilesCount.Name = "lblFilesCount";
            this.lblFilesCount.Size = new System.Drawing.Size (65, 14);
            this.lblFilesCount.TabIndex = 26;
            // Placeholder that the FilesCount setter replaces.
            this.lblFilesCount.Text = "<Count>";
            // 
            // lblSize
            // 
            this.lblSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSize.AutoSize = true;
            this.lblSize.BackColor = System.Drawing.Color.Transparent;
            this.lblSize.Font = new System.Drawing.Font ("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            // The caption column starts at x=3 in both rows.
            this.lblSize.Location = new System.Drawing.Point (3, 19);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size (32, 14);
            this.lblSize.TabIndex = 25;
            // Fixed English caption, not read from resources.
            this.lblSize.Text = "Size:";
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.BackColor = System.Drawing.Color.Transparent;
            this.lblFiles.Font = new System.Drawing.Font ("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFiles.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFiles.Location = new System.Drawing.Point (3, 3);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size (33, 14);
            this.lblFiles.TabIndex = 24;
            this.lblFiles.Text = "Files:";
            // 
            // uControlFilesSize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // Adds the value labels before the caption labels, so the value labels are first in
            // the control collection.
            this.Controls.Add (this.lblFileSize);
            this.Controls.Add (this.lblFilesCount);
            this.Controls.Add (this.lblSize);
            this.Controls.Add (this.lblFiles);
            this.Name = "uControlFilesSize";
            // At 111x36 the control fits both rows, since the second row ends at 19 + 14 = 33.
            this.Size = new System.Drawing.Size (111, 36);
            this.ResumeLayout (false);
            // PerformLayout applies the anchors now that all four labels have been added.
            this.PerformLayout ();

        }
        #endregion
    }
}
