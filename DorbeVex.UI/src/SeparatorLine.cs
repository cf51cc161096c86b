/*
 * Paints a two-pixel etched line through the centre of the control, horizontal or vertical as
 * Orientation says, and repaints when the orientation changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// An etched line across the middle of the control, horizontal or vertical.
    /// </summary>
    public class SeparatorLine : UserControl
    {
        private Orientation _orientation = Orientation.Horizontal;

        public Orientation Orientation
        {
            set
            {
                _orientation = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The band starts one pixel above the middle, so a Height of 10 gives rows 4 and 5;
            // the vertical case uses Width in the same way.
            if (_orientation == Orientation.Horizontal)
                ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(0, Height / 2 - 1, Width, 2), Border3DStyle.Etched, Border3DSide.Top);
            else
                ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(Width / 2 - 1, 0, 2, Height), Border3DStyle.Etched, Border3DSide.Left);
        }
    }
}
