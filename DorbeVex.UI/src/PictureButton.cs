/*
 * Draws one of two images stretched to its bounds: ActiveImage while the mouse is over it,
 * NormalImage otherwise. The mouse handlers flip the hover flag and repaint, and the image setters
 * repaint so a new image shows at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// A clickable picture: NormalImage, or ActiveImage while the mouse is over it.
    /// </summary>
    public class PictureButton : Control
    {
        private Image _normalImage;
        private Image _activeImage;
        private bool _hover;

        public PictureButton()
        {
            // The transparent back colour lets the parent show wherever the image does not cover,
            // and double buffering avoids flicker when the image swaps.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }

        public Image NormalImage
        {
            set
            {
                _normalImage = value;
                Invalidate();
            }
        }

        public Image ActiveImage
        {
            set
            {
                _activeImage = value;
                Invalidate();
            }
        }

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
            // With no ActiveImage, the hover state still shows NormalImage; with neither image
            // set, nothing is drawn.
            Image image = _hover && _activeImage != null ? _activeImage : _normalImage;
            if (image != null)
                e.Graphics.DrawImage(image, ClientRectangle);
            // The base call runs after the image is drawn, so Paint handlers draw on top of it.
            base.OnPaint(e);
        }
    }
}
