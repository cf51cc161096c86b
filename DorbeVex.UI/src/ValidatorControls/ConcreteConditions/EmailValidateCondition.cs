using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    /// <summary>
    /// A valid address needs at least 5 characters, must match the pattern as a whole, and may
    /// contain only ASCII letters, digits, "-", "@", "_" and ".".
    /// </summary>
    public class EmailValidateCondition : CompositeCondition
    {
        public EmailValidateCondition()
        {
            Conditions.Add(new LengthMinCondition() { MinLength = 5 });
            Conditions.Add(new RegexCondition() { RegexPattern = @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$" });
            Conditions.Add(new CharEnumCondition {  AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom,
                                                    CustomChars = "-@_."});
        }
    }
}
