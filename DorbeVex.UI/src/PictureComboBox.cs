/*
 * Draws each list entry as an optional ImageList picture followed by its text. OnDrawItem runs
 * only when DrawMode is an owner-draw mode, and nothing here sets that mode.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// An owner-drawn combo box: each PictureComboBoxItem shows its picture from ImageList in
    /// front of its text.
    /// </summary>
    public class PictureComboBox : ComboBox
    {
        public ImageList ImageList { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, for example an empty edit area; only the
            // background and the focus mark are drawn then.
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                PictureComboBoxItem pictureItem = item as PictureComboBoxItem;
                int x = e.Bounds.Left;
                // Items that are not PictureComboBoxItem, or whose ImageIndex falls outside the
                // list, show only text, starting at the left edge.
                if (ImageList != null && pictureItem != null && pictureItem.ImageIndex >= 0 && pictureItem.ImageIndex < ImageList.Images.Count)
                {
                    // Centres the image vertically: a 20-pixel row with 16-pixel images puts it 2
                    // pixels down. The text then starts 2 pixels after the image.
                    ImageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - ImageList.ImageSize.Height) / 2, pictureItem.ImageIndex);
                    x += ImageList.ImageSize.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height),
                    e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
