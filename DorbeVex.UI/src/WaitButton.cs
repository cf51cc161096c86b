/*
 * Shows one of two faces, a ready face and a wait face, each a link label with an optional picture
 * on its own panel, stacked one over the other. Setting State shows or hides the ready panel,
 * which lies above the wait panel, so only one face is visible at a time. Clicks and hovers on any
 * child control are re-raised as this control's own events, and link clicks are split into
 * ReadyClick and WaitClick. The original pictures are kept so that toggling Enabled can swap
 * grayed copies in and out.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorbeVex.Common;

namespace DorbeVex.UI
{
    public class WaitButton : System.Windows.Forms.UserControl
    {
        public enum WaitState
        {
            Wait, Ready
        }

        /// <summary>
        /// Turns on double-buffered user painting, redraw on resize and support for a transparent
        /// back color.
        /// </summary>
        public WaitButton()
        {
            InitializeComponent();
            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            SetStyle( ControlStyles.ResizeRedraw, true );
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            SetStyle( ControlStyles.UserPaint, true );
            SetStyle( ControlStyles.DoubleBuffer, true );
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            // ReSharper restore DoNotCallOverridableMethodsInConstructor
        }


        /// <summary>
        /// Each On method raises its event with this control as sender and EventArgs.Empty, and
        /// does nothing when there are no handlers; subclasses can override them.
        /// </summary>
        protected virtual void OnReadyClick()
        {
            if( ReadyClick != null ) ReadyClick( this, EventArgs.Empty );
        }
        protected virtual void OnWaitClick()
        {
            if( WaitClick != null ) WaitClick( this, EventArgs.Empty );
        }

        protected virtual void OnMouseEnter()
        {
            if( MouseEnter != null ) MouseEnter( this, EventArgs.Empty );
        }

        protected virtual void OnMouseLeave()
        {
            if( MouseLeave != null ) MouseLeave( this, EventArgs.Empty );
        }

        protected virtual void OnClick()
        {
            if( Click != null ) Click( this, EventArgs.Empty );
        }

        /// <summary>
        /// These declarations hide the inherited Click, MouseEnter and MouseLeave events, so
        /// handlers attached through a WaitButton reference receive the events forwarded from the
        /// child pictures, labels and panels.
        /// </summary>
        public event EventHandler Click;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler ReadyClick;
        public event EventHandler WaitClick;

        #region Events
        /// <summary>
        /// A click in the link area of either label is reported as ReadyClick or WaitClick,
        /// depending on which label was clicked.
        /// </summary>
        private void lnkReady_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            OnReadyClick();
        }

        private void lnkWait_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            OnWaitClick();
        }

        /// <summary>
        /// Every child control shares these handlers, so moving the mouse between children inside
        /// the button raises MouseLeave and MouseEnter again.
        /// </summary>
        private void Controls_MouseEnter( object sender, EventArgs e )
        {
            OnMouseEnter();
        }

        private void Controls_MouseLeave( object sender, EventArgs e )
        {
            OnMouseLeave();
        }

        private void Controls_Click( object sender, EventArgs e )
        {
            OnClick();
        }

        #endregion

        /// <summary>
        /// Returns the image unchanged when it is null or the control is enabled. Otherwise it
        /// draws a grayed copy onto a new bitmap of the same size, with BackColor passed as the
        /// background that the gray shades are computed against.
        /// </summary>
        private Image GetImage( Image image, bool enabled )
        {
            if( image == null || enabled )
            {
                return image;
            }

            Bitmap target = new Bitmap(image.Width,image.Height);
            Graphics g = Graphics.FromImage(target);
            ControlPaint.DrawImageDisabled( g, image, 0, 0, this.BackColor);
            return target;
        }

        public WaitState State
        {
            get { return _state; }
            set
            {
                _state = value;
                // Wait hides pnlReady, so pnlWait beneath it shows through; Ready makes pnlReady
                // visible again over it. The visibility of pnlWait is never changed.
                bool showWait = (_state == WaitState.Wait);
                pnlReady.Visible = !showWait;
            }
        }

        [Localizable(true)]
        public string TextReady
        {
            get { return lnkReady.Text; }
            set {  lnkReady.Text = value; }
        }

        /// <summary>
        /// Localizable and edited in the designer with the standard link-area editor; it selects
        /// which characters of the wait label act as the link.
        /// </summary>
        [Localizable( true ), Editor( "System.Windows.Forms.Design.LinkAreaEditor, System.Design, Version=1.0.5000.0, " +
            "Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
        public LinkArea LinkAreaWait
        {
            get { return lnkWait.LinkArea; }
            set {  lnkWait.LinkArea = value; }
        }

        /// <summary>
        /// The same setting for the ready label.
        /// </summary>
        [Localizable( true ), Editor( "System.Windows.Forms.Design.LinkAreaEditor, System.Design, Version=1.0.5000.0, " +
            "Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
        public LinkArea LinkAreaReady
        {
            get { return lnkReady.LinkArea; }
            set { lnkReady.LinkArea = value; }
        }

        [Localizable(true)]
        public string TextWait
        {
            get { return lnkWait.Text; }
            set { lnkWait.Text = value; }
        }

        /// <summary>
        /// The original image stays in _readyPicture so that Enabled can rebuild the grayed copy
        /// later. A 32 by 32 picture puts the link at x = 40 (the width plus an 8 pixel gap), and
        /// at the default width of 200 the link narrows to 160. A null picture collapses the
        /// picture box and gives the link the full width from x = 0.
        /// </summary>
        public Image ReadyPicture
        {
            get { return _readyPicture; }
            set
            {
                _readyPicture = value;
                pcbReady.Image = GetImage( value, this.Enabled );

                if( value == null )
                {
                    pcbReady.Size = new Size( 0, 0 );
                    lnkReady.Location = new Point(0, 0);
                }
                else
                {
                    this.pcbReady.Size = value.Size;
                    this.lnkReady.Location = new System.Drawing.Point( this.pcbReady.Size.Width + 8, 0 );
                }

                lnkReady.Width = Width - lnkReady.Left;
            }
        }

        /// <summary>
        /// Same layout rules as ReadyPicture, applied to the wait face.
        /// </summary>
        public Image WaitPicture
        {
            get { return _waitPicture; }
            set
            {
                _waitPicture = value;
                pcbWait.Image = GetImage( value, this.Enabled );
                if( value == null )
                {
                    pcbWait.Size = new Size( 0, 0 );
                    lnkWait.Location = new Point(0, 0);
                }
                else
                {
                    this.pcbWait.Size = value.Size;
                    this.lnkWait.Location = new System.Drawing.Point( this.pcbWait.Size.Width + 8, 0 );
                }

                lnkWait.Width = Width - lnkWait.Left;
            }
        }

        /// <summary>
        /// Copies the color to both link labels, including their link and active link colors, so
        /// the links show the control's ForeColor in every state instead of the label defaults.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                // ReSharper disable RedundantBaseQualifier
                return base.ForeColor;
                // ReSharper restore RedundantBaseQualifier
            }
            set 
            { 
                // ReSharper disable RedundantBaseQualifier
                base.ForeColor = value;
                // ReSharper restore RedundantBaseQualifier

                lnkReady.ForeColor = value;
                lnkReady.LinkColor = value;
                lnkReady.ActiveLinkColor = value;
                lnkWait.ForeColor = value;
                lnkWait.LinkColor = value;
                lnkWait.ActiveLinkColor = value;
                pnlWait.ForeColor = value;
                pnlReady.ForeColor = value;
            }
        }

        /// <summary>
        /// Hides Control.Enabled rather than overriding it, so the pictures are grayed or restored
        /// only when the value is set through a WaitButton reference; setting it through a Control
        /// reference changes only the base state.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                // ReSharper disable RedundantBaseQualifier
                return base.Enabled;
                // ReSharper restore RedundantBaseQualifier
            }
            set 
            { 
                // ReSharper disable RedundantBaseQualifier
                base.Enabled = value;
                // ReSharper restore RedundantBaseQualifier

                pcbReady.Image = GetImage( _readyPicture, value );
                pcbWait.Image = GetImage( _waitPicture, value );
            }
        }


        #region Windows Designer generated code

        private void InitializeComponent()
        {
            this.pcbWait = new System.Windows.Forms.PictureBox();
            this.lnkReady = new System.Windows.Forms.LinkLabel();
            this.pnlWait = new System.Windows.Forms.Panel();
            this.lnkWait = new System.Windows.Forms.LinkLabel();
            this.pnlReady = new System.Windows.Forms.Panel();
            this.pcbReady = new System.Windows.Forms.PictureBox();
            this.pnlWait.SuspendLayout();
            this.pnlReady.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcbWait
            // 
            this.pcbWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pcbWait.Location = new System.Drawing.Point(0, 0);
            this.pcbWait.Name = "pcbWait";
            this.pcbWait.Size = new System.Drawing.Size(0, 0);
            this.pcbWait.TabIndex = 0;
            this.pcbWait.TabStop = false;
            this.pcbWait.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.pcbWait.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.pcbWait.Click += new System.EventHandler(this.Controls_Click);
            // 
            // lnkReady
            // 
            this.lnkReady.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right;
            this.lnkReady.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkReady.Location = new System.Drawing.Point(0, 0);
            this.lnkReady.Name = "lnkReady";
            this.lnkReady.Size = new System.Drawing.Size(200, 48);
            this.lnkReady.TabIndex = 1;
            this.lnkReady.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReady_LinkClicked);
            this.lnkReady.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.lnkReady.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.lnkReady.Click += new System.EventHandler(this.Controls_Click);
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.lnkWait);
            this.pnlWait.Controls.Add(this.pcbWait);
            this.pnlWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWait.Location = new System.Drawing.Point(0, 0);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(200, 48);
            this.pnlWait.TabIndex = 2;
            this.pnlWait.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.pnlWait.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.pnlWait.Click += new System.EventHandler(this.Controls_Click);
            // 
            // lnkWait
            // 
            this.lnkWait.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right;
            this.lnkWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkWait.Location = new System.Drawing.Point(0, 0);
            this.lnkWait.Name = "lnkWait";
            this.lnkWait.Size = new System.Drawing.Size(200, 48);
            this.lnkWait.TabIndex = 1;
            this.lnkWait.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWait_LinkClicked);
            this.lnkWait.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.lnkWait.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.lnkWait.Click += new System.EventHandler(this.Controls_Click);
            // 
            // pnlReady
            // 
            this.pnlReady.Controls.Add(this.lnkReady);
            this.pnlReady.Controls.Add(this.pcbReady);
            this.pnlReady.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReady.Location = new System.Drawing.Point(0, 0);
            this.pnlReady.Name = "pnlReady";
            this.pnlReady.Size = new System.Drawing.Size(200, 48);
            this.pnlReady.TabIndex = 3;
            this.pnlReady.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.pnlReady.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.pnlReady.Click += new System.EventHandler(this.Controls_Click);
            // 
            // pcbReady
            // 
            this.pcbReady.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pcbReady.Location = new System.Drawing.Point(0, 0);
            this.pcbReady.Name = "pcbReady";
            this.pcbReady.Size = new System.Drawing.Size(0, 0);
            this.pcbReady.TabIndex = 2;
            this.pcbReady.TabStop = false;
            this.pcbReady.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.pcbReady.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.pcbReady.Click += new System.EventHandler(this.Controls_Click);
            // 
            // WaitButton
            // 
            this.Controls.Add(this.pnlReady);
            this.Controls.Add(this.pnlWait);
            this.Name = "WaitButton";
            this.Size = new System.Drawing.Size(200, 48);
            this.pnlWait.ResumeLayout(false);
            this.pnlReady.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only if it was created; the base call disposes the child
            // controls.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Member Data
        
        private System.Windows.Forms.PictureBox pcbWait;

        private System.Windows.Forms.LinkLabel lnkReady;

        Image _readyPicture;
        /// <summary>
        /// Starts as Wait, the enum's first member; the panels only follow it once State is
        /// assigned, and pnlReady starts out visible.
        /// </summary>
        WaitState _state;
        Image _waitPicture;
        private Panel pnlWait;
        private Panel pnlReady;
        private LinkLabel lnkWait;
        private PictureBox pcbReady;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        #endregion
    }
}
