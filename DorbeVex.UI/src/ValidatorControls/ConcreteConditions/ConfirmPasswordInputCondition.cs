/*
 * Adds no rules, so it applies exactly PasswordInputCondition's 20-character maximum.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class ConfirmPasswordInputCondition : PasswordInputCondition
    {
    }
}
