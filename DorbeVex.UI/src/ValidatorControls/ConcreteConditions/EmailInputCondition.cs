/*
 * Sets only a 50-character maximum, with no character or format rules.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class EmailInputCondition : CompositeCondition
    {
        public EmailInputCondition()
        {
            Conditions.Add(new LengthMaxCondition() { MaxLength = 50 });
        }
    }
}
