using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// Base of the product's forms; TitleText is the caption shown in the title bar.
    /// </summary>
    public class SOSForm : Form
    {
        public virtual string TitleText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
