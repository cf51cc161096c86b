/*
 * Inverts CharEnumCondition: the inherited flags and CustomChars, set through NotAllowedSymbols,
 * name forbidden characters, and AllowedSymbols throws NotSupportedException on get and set.
 * Inherited GetErrors therefore lists the forbidden characters found.
 */
using System;

namespace DorbeVex.UI.ValidatorControls
{
    public class CharEnumExpulsionCondition : CharEnumCondition
    {
        public override AllowedSymbols AllowedSymbols { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public AllowedSymbols NotAllowedSymbols
        {
            get { return _allowedSymbols; }
            set
            { 
                _allowedSymbols = value;
            } 
        }

        public override bool IsValidChar(char ch)
        {
            return !base.IsValidChar(ch);
        }
    }
}
