/*
 * Caps a password at 20 characters and imposes no other rule.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class PasswordInputCondition : CompositeCondition
    {
        public PasswordInputCondition()
        {
            Conditions.Add(new LengthMaxCondition() { MaxLength = 20 });
        }
    }
}
