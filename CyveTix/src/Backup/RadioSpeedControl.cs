/*
 * User control that lets the user choose a connection speed from three radio buttons and stores it
 * for the current login as a count of asynchronous threads, using Global. SelectedRadio is the
 * single index (0, 1 or 2) that links the buttons, the thread-count mapping and the bold
 * highlighting. Each button's CheckedChanged handler calls ValueChanged, which bolds the selected
 * button and resets the others. Set Login to a non-empty value before calling ApplyConnectionSpeed
 * or ReadConnectionSpeed, because both pass it to Global.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DorbeVex;
using DorbeVex.Common;
using DorbeVex.UI;
using SOSLibrary;

namespace CyveTix.Backup
{
    /// <summary>
    /// Summary description for SpeedControl.
    /// </summary>
    public class RadioSpeedControl : System.Windows.Forms.UserControl
    {

        #region Designer generated code
        private System.ComponentModel.IContainer components;

        private GroupBox groupBox1;
        private PictureRadioButton rdoDialup;
        private PictureRadioButton rdoCable;
        private PictureRadioButton rdoCorporate;

        /// <summary>
        /// Both fonts are sized in pixels. The bold one marks the currently selected button.
        /// </summary>
        readonly Font TextFont = new Font("Tahoma", 11, GraphicsUnit.Pixel);
        readonly Font TextFontBold = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);

        /// <summary>
        /// Stays empty until Login is assigned; the setter never stores an empty or null value.
        /// </summary>
        string _login = string.Empty;

        public RadioSpeedControl()
        {
            InitializeComponent();
            // Selects the middle button by default, which fires CheckedChanged and bolds it
            // through ValueChanged.
            SelectedRadio = 1;
            Update();
        }

        public void MakeTransparent()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // WinForms rejects a transparent BackColor unless SupportsTransparentBackColor is
            // enabled first, so this style must be set before the next line.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.FromArgb(0, 0, 0, 0);

            Update();
        }

        public void ApplyConnectionSpeed()
        {
            // The array index is the selected button: 0 writes 7 threads, 1 writes 15 and 2 writes
            // 30.
            Global.WriteNumberOfAsyncThreads(Login, new[] { 7, 15, 30 }[SelectedRadio]);
        }

        public void ReadConnectionSpeed()
        {
            // This is the reverse of ApplyConnectionSpeed. Any stored count other than 7 or 15,
            // including 30 or an unexpected value, selects index 2.
            int threadCount = Global.ReadNumberOfAsyncThreads(Login);

            switch (threadCount)
            {
                case 7:
                    SelectedRadio = 0;
                    break;
                case 15:
                    SelectedRadio = 1;
                    break;
                default:
                    SelectedRadio = 2;
                    break;
            }
        }


        /// <summary>
        /// Reads the current selection instead of using the sender, so the final fonts come out
        /// right even if several CheckedChanged events fire for one change.
        /// </summary>
        void ValueChanged()
        {
            switch (SelectedRadio)
            {
                case 0:
                    rdoDialup.Font = TextFontBold;
                    rdoCable.Font = TextFont;
                    rdoCorporate.Font = TextFont;
                    break;
                case 1:
                    rdoDialup.Font = TextFont;
                    rdoCable.Font = TextFontBold;
                    rdoCorporate.Font = TextFont;
                    break;
                case 2:
                    rdoDialup.Font = TextFont;
                    rdoCable.Font = TextFont;
                    rdoCorporate.Font = TextFontBold;
                    break;
            }
        }

        /// <summary>
        /// Refreshes the control's painting whenever it is resized.
        /// </summary>
        private void SpeedControl_Resize(object sender, System.EventArgs e)
        {
            Update();
        }

        private void rdoDialup_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged();
        }

        private void rdoCable_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged();
        }

        private void rdoCorporate_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged();
        }

        /// <summary>
        /// The getter returns 2 whenever neither of the first two buttons is checked, even if no
        /// button is checked. The setter accepts only 0 to 2 and throws NotSupportedException for
        /// any other value.
        /// </summary>
        protected int SelectedRadio
        {
            get
            {
                if (rdoDialup.Checked) { return 0; }
                else if (rdoCable.Checked) { return 1; }
                else { return 2; }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        rdoDialup.Checked = true;
                        break;

                    case 1:
                        rdoCable.Checked = true;
                        break;

                    case 2:
                        rdoCorporate.Checked = true;
                        break;

                    default:
                        throw new System.NotSupportedException();
                }
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string Login
        {
            get
            {
                return _login;
            }
            set
            {
                // Null or empty input is ignored in design mode, which keeps the previous value.
                // At run time it throws instead.
                if (value == null || value.Length == 0)
                {
                    if (DesignerDetector.IsComponentInDesignMode(this))
                    {
                        // We avoid this exception because we are actually doing a design task
                        // and loading the Online Backup Wizards... at least that's what we think. :|
                        return;
                    }
                    throw new Exception("Login cannot be empty or null");
                }
                _login = value;
            }
        }

        /// <summary>
        /// The foreground color of the control.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;

                // Passes the color on to the group box and to each of the three buttons so they
                // match the control.
                groupBox1.ForeColor = value;
                rdoCable.ForeColor = value;
                rdoCorporate.ForeColor = value;
                rdoDialup.ForeColor = value;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioSpeedControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoCorporate = new DorbeVex.UI.PictureRadioButton();
            this.rdoCable = new DorbeVex.UI.PictureRadioButton();
            this.rdoDialup = new DorbeVex.UI.PictureRadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rdoCorporate);
            this.groupBox1.Controls.Add(this.rdoCable);
            this.groupBox1.Controls.Add(this.rdoDialup);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // rdoCorporate
            //
            resources.ApplyResources(this.rdoCorporate, "rdoCorporate");
            this.rdoCorporate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.rdoCorporate.Name = "rdoCorporate";
            this.rdoCorporate.UseVisualStyleBackColor = false;
            this.rdoCorporate.CheckedChanged += new System.EventHandler(this.rdoCorporate_CheckedChanged);
            //
            // rdoCable
            //
            resources.ApplyResources(this.rdoCable, "rdoCable");
            this.rdoCable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.rdoCable.Name = "rdoCable";
            this.rdoCable.UseVisualStyleBackColor = false;
            this.rdoCable.CheckedChanged += new System.EventHandler(this.rdoCable_CheckedChanged);
            //
            // rdoDialup
            //
            resources.ApplyResources(this.rdoDialup, "rdoDialup");
            this.rdoDialup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.rdoDialup.Name = "rdoDialup";
            this.rdoDialup.UseVisualStyleBackColor = false;
            this.rdoDialup.CheckedChanged += new System.EventHandler(this.rdoDialup_CheckedChanged);
            //
            // RadioSpeedControl
            //
            this.Controls.Add(this.groupBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "RadioSpeedControl";
            this.Resize += new System.EventHandler(this.SpeedControl_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
