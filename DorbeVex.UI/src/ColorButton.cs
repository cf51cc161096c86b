/*
 * Replaces a WinForms button's look with its own painting: a gradient fill from colour A to colour
 * B, a one-pixel border and centred text. Each is taken from one of three colour sets.
 * OnMouseEnter and OnMouseLeave set the hover flag and force a repaint, and OnPaint picks the
 * colour set from Enabled and that flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// A button painted with a two-colour gradient and a border, each with its own colours for the
    /// normal, hover and disabled states, and a focus mark in FocusColor.
    /// </summary>
    public class ColorButton : Button
    {
        /// <summary>
        /// True between mouse enter and mouse leave; only OnPaint reads it.
        /// </summary>
        private bool _hover;

        public Color NormalColorA { get; set; } = Color.White;
        public Color NormalColorB { get; set; } = Color.FromArgb(189, 230, 248);
        public Color NormalBorderColor { get; set; } = Color.DarkGray;
        public Color HoverColorA { get; set; } = Color.White;
        public Color HoverColorB { get; set; } = Color.LightSkyBlue;
        public Color HoverBorderColor { get; set; } = Color.DarkGray;
        public Color DisableColorA { get; set; } = Color.White;
        public Color DisableColorB { get; set; } = Color.LightGray;
        public Color DisableBorderColor { get; set; } = Color.Silver;
        public Color DisableForeColor { get; set; } = Color.DarkGray;
        public Color FocusColor { get; set; } = Color.Black;
        public LinearGradientMode GradientStyle { get; set; } = LinearGradientMode.Vertical;

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Disabled wins over hover, and hover wins over normal, so a disabled button under the
            // mouse still paints DisableColorA and DisableColorB.
            Color colorA = !Enabled ? DisableColorA : _hover ? HoverColorA : NormalColorA;
            Color colorB = !Enabled ? DisableColorB : _hover ? HoverColorB : NormalColorB;
            Color border = !Enabled ? DisableBorderColor : _hover ? HoverBorderColor : NormalBorderColor;
            // GradientStyle sets the direction; with the default Vertical, colour A is at the top
            // and colour B at the bottom.
            using (Brush brush = new LinearGradientBrush(ClientRectangle, colorA, colorB, GradientStyle))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            using (Pen pen = new Pen(border))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            // Text longer than the button is cut with an ellipsis, and disabled text uses
            // DisableForeColor instead of ForeColor.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : DisableForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            // The focus mark sits 3 pixels inside the edge, drawn in FocusColor against the fill's
            // first colour.
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3), FocusColor, colorA);
        }
    }
}
