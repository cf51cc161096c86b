using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// A combo box that takes Enter and Escape without the system's warning beep.
    /// </summary>
    public class SilentComboBox : ComboBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == '\r' || e.KeyChar == (char)Keys.Escape)
                e.Handled = true;
        }
    }
}
