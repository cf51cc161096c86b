/*
 * Shows read-only rich text that fills the control, with an optional picture docked on the left,
 * and draws a border line in the 1-pixel padding. Setting Rtf loads the text and calls Format,
 * which recolours it to ForeColor and may strip bold; a ForeColor change calls Format again. The
 * text box needs a solid background, so SetTextBackColor walks up the parents to the first fully
 * opaque colour whenever this control's colour or parent changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// A read-only block of RTF text with an optional picture at its left, framed by a line in
    /// BorderColor. On a transparent InfoBox the text lies on the colour of the first opaque
    /// control around it.
    /// </summary>
    public class InfoBox : UserControl
    {
        private readonly RichTextBox _text = new RichTextBox();
        private readonly PictureBox _picture = new PictureBox();
        private Color _borderColor = Color.Empty;
        private bool _allowBold = true;
        private string _rtf = string.Empty;

        public InfoBox()
        {
            // ResizeRedraw repaints the whole control on resize so the border follows the new
            // edges. A Padding of 1 keeps the docked children off the pixel row the border uses.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Padding = new Padding(1);
            _text.BorderStyle = BorderStyle.None;
            _text.ReadOnly = true;
            _text.TabStop = false;
            _text.Dock = DockStyle.Fill;
            _picture.Dock = DockStyle.Left;
            _picture.SizeMode = PictureBoxSizeMode.AutoSize;
            _picture.Visible = false;
            // The picture is added last so it docks Left first and the text box fills the rest.
            Controls.Add(_text);
            Controls.Add(_picture);
        }

        /// <summary>
        /// Only Format reads this, so it affects the next Rtf set or ForeColor change and not text
        /// already shown; set it before Rtf.
        /// </summary>
        public bool AllowBold
        {
            set { _allowBold = value; }
        }

        public Color BorderColor
        {
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public Image InfoImage
        {
            set
            {
                _picture.Image = value;
                _picture.Visible = value != null;
            }
        }

        /// <summary>
        /// The getter returns the string last set, not the text box's RTF after Format has changed
        /// it.
        /// </summary>
        public string Rtf
        {
            get { return _rtf; }
            set
            {
                _rtf = value;
                _text.Rtf = value;
                Format();
            }
        }

        /// <summary>
        /// The text takes the box's ForeColor; without AllowBold, bold runs show in the regular
        /// weight.
        /// </summary>
        private void Format()
        {
            _text.SelectAll();
            _text.ForeColor = ForeColor;
            // A single Font applied to the whole selection replaces every run's family, size and
            // style with the text box's own font in regular weight, so italic and underline are
            // lost too.
            if (!_allowBold)
                _text.SelectionFont = new Font(_text.Font, FontStyle.Regular);
            // Collapses the selection to the start so no text stays highlighted.
            _text.Select(0, 0);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Format();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            SetTextBackColor();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Only changes to this control's own colour or parent trigger the lookup; a later
            // change to an ancestor's colour is not picked up.
            SetTextBackColor();
        }

        private void SetTextBackColor()
        {
            Control opaque = this;
            // Any control with alpha below 255 is skipped. For example, a transparent InfoBox in a
            // white panel gives the text a white background; with no opaque ancestor,
            // SystemColors.Control is used.
            while (opaque != null && opaque.BackColor.A < 255)
                opaque = opaque.Parent;
            _text.BackColor = opaque == null ? SystemColors.Control : opaque.BackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Color.Empty, the default, means no border is drawn.
            if (_borderColor != Color.Empty)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _borderColor, ButtonBorderStyle.Solid);
        }
    }
}
