/*
 * Has no child conditions, so any input, including empty text, is accepted.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class MultipleEmailInputCondition : CompositeCondition
    {
    }
}
