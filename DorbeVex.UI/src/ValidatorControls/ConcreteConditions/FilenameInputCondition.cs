/*
 * Sets only a 32-character maximum, with no restriction on which characters appear.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class FilenameInputCondition : CompositeCondition
    {
        public FilenameInputCondition()
        {
            LengthMaxCondition c = new LengthMaxCondition();
            c.MaxLength = 32;
            Conditions.Add(c);
        }
    }
}
