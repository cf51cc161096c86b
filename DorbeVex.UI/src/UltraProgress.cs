using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// The storage bar of an account: the space other backups use, the space this one uses and the
    /// space the selection adds, side by side over the account's space. The added part turns red
    /// when it is larger than the account's space.
    /// </summary>
    public class UltraProgress : UserControl
    {
        private const double MB = 1024 * 1024;

        public UltraProgress()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public long AccountSpace { get; set; }
        public long AddSpace { get; set; }
        public long UsedSpace { get; set; }
        public long UsedThisSpace { get; set; }
        public Color GreenColor1 { get; set; }
        public Color GreenColor2 { get; set; }
        public Color RedColor1 { get; set; }
        public Color RedColor2 { get; set; }
        public Color UsedOtherColor1 { get; set; }
        public Color UsedOtherColor2 { get; set; }
        public Color UsedThisColor1 { get; set; }
        public Color UsedThisColor2 { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The bar spans the account's space, or everything asked for when that is more.
            double scale = (Width - 1) / (double)Math.Max(1, Math.Max(AccountSpace, UsedSpace + UsedThisSpace + AddSpace));
            int x = DrawPart(e.Graphics, 0, UsedSpace, scale, UsedOtherColor1, UsedOtherColor2);
            x = DrawPart(e.Graphics, x, UsedThisSpace, scale, UsedThisColor1, UsedThisColor2);
            bool exceeded = AddSpace > AccountSpace;
            DrawPart(e.Graphics, x, AddSpace, scale, exceeded ? RedColor1 : GreenColor1, exceeded ? RedColor2 : GreenColor2);
            using (Pen pen = new Pen(ForeColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, string.Format("{0:N1} MB / {1:N1} MB", AddSpace / MB, AccountSpace / MB), Font, ClientRectangle,
                ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private int DrawPart(Graphics g, int x, long space, double scale, Color color1, Color color2)
        {
            int width = (int)(space * scale);
            if (width > 0 && Height > 0)
            {
                Rectangle part = new Rectangle(x, 0, width, Height);
                using (Brush brush = new LinearGradientBrush(part, color1, color2, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, part);
            }
            return x + width;
        }
    }
}
