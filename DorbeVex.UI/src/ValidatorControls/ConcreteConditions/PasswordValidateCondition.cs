/*
 * Adds to the inherited 20-character maximum a minimum length, 6 by default or the constructor
 * argument. It also restricts characters to ASCII letters, digits and ! @ # $ % ^ & * ( ),
 * rejecting spaces and other punctuation.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class PasswordValidateCondition : PasswordInputCondition
    {
        public PasswordValidateCondition(int minLength)
        {
            AddConditions(minLength);
        }

        public PasswordValidateCondition()
        {
            AddConditions(6);
        }

        private void AddConditions(int minLength)
        {
            Conditions.Add(new LengthMinCondition { MinLength = minLength });
            Conditions.Add(new CharEnumCondition
                               {
                                   AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom,
                                   CustomChars = "!@#$%^&*()"
                               });
        }
    }
}
