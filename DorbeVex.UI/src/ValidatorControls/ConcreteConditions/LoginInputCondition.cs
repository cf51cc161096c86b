/*
 * Sets only a 50-character maximum for a login, with no character rules.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class LoginInputCondition : CompositeCondition
    {
        public LoginInputCondition()
        {
            Conditions.Add(new LengthMaxCondition() { MaxLength = 50 });
        }
    }
}
