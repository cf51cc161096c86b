/*
 * Rejects any name containing one of / \ : * ? " < > | through an expulsion condition whose Custom
 * flag marks those characters as forbidden; "a:b" fails and "a-b" passes.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class FilenameValidateCondition : CompositeCondition
    {
        public FilenameValidateCondition()
        {
            CharEnumExpulsionCondition c = new CharEnumExpulsionCondition();
            c.NotAllowedSymbols = AllowedSymbols.Custom;
            c.CustomChars = @"/\:*?""<>|";
            Conditions.Add(c);
        }
    }
}
