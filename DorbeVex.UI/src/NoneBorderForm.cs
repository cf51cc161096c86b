using System.Windows.Forms;

namespace DorbeVex.UI
{
    /// <summary>
    /// An SOSForm without the system frame: such a form draws its own caption and is dragged
    /// through MoveWindow.
    /// </summary>
    public class NoneBorderForm : SOSForm
    {
        public NoneBorderForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
