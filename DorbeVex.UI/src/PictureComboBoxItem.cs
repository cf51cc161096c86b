namespace DorbeVex.UI
{
    /// <summary>
    /// An entry of a PictureComboBox: the item shown as text and the index of its picture in the
    /// combo box's ImageList (-1 for none).
    /// </summary>
    public class PictureComboBoxItem
    {
        public PictureComboBoxItem(object item, int imageIndex)
        {
            Item = item;
            ImageIndex = imageIndex;
        }

        public object Item { get; private set; }
        public int ImageIndex { get; private set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Item.ToString();
        }
    }
}
