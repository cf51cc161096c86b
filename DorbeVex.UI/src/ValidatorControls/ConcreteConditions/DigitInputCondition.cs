/*
 * Accepts up to 7 characters, each a digit by char.IsDigit, which also counts non-ASCII decimal
 * digits.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class DigitInputCondition : CompositeCondition
    {
        public DigitInputCondition()
        {
            LengthMaxCondition len = new LengthMaxCondition();
            len.MaxLength = 7;
            Conditions.Add(len);

            CharEnumCondition ch = new CharEnumCondition();
            ch.AllowedSymbols = AllowedSymbols.Digits;
            Conditions.Add(ch);
        }
    }
}
