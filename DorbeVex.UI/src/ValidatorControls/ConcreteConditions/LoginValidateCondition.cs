/*
 * Adds to the inherited 50-character maximum a minimum length, 2 by default or the constructor
 * argument, and a set of ASCII letters, digits and - @ _ . characters. Both constructors run the
 * base constructor first, so the maximum is checked first.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class LoginValidateCondition : LoginInputCondition
    {
        public LoginValidateCondition()
        {
            AddConditions(2);
        }

        public LoginValidateCondition(int minLength)
        {
            AddConditions(minLength);
        }
        private void AddConditions(int minLength)
        {
            Conditions.Add(new LengthMinCondition { MinLength = minLength });
            Conditions.Add(new CharEnumCondition { AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom, CustomChars = @"-@_." });
        }
    }
}
