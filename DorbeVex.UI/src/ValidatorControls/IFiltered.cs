using System;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// An input control that drops the characters its condition refuses and reports each drop.
    /// </summary>
    public interface IFiltered
    {
        BaseCondition Condition { get; set; }
        Control Control { get; }
        event EventHandler LossChar;
    }
}
