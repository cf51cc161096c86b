using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// The product's check box; given a ToolTip, it shows its text through it.
    /// </summary>
    public class PictureCheckBox : CheckBox
    {
        public ToolTip ToolTip
        {
            set
            {
                if (value != null)
                    value.SetToolTip(this, Text);
            }
        }
    }
}
