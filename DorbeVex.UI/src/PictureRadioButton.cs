using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// The product's radio button; it can stand on a transparent background.
    /// </summary>
    public class PictureRadioButton : RadioButton
    {
    }
}
