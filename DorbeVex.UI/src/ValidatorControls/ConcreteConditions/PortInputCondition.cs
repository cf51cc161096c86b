/*
 * Accepts a port typed as digits only. It combines a maximum length derived from 65535, a
 * digits-only character set and a LengthMinCondition of 1; the numeric range is left to a separate
 * condition.
 */
using System;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class PortInputCondition : CompositeCondition
    {
        public PortInputCondition()
        {
            LengthMaxCondition len = new LengthMaxCondition();
            // Log10(65535) is about 4.82, which truncates to 4, plus 1 gives 5, the digit count of
            // 65535.
            len.MaxLength = (int)Math.Log10(65535) + 1;
            Conditions.Add(len);

            CharEnumCondition ch = new CharEnumCondition();
            ch.AllowedSymbols = AllowedSymbols.Digits;
            Conditions.Add(ch);

            LengthMinCondition minLen = new LengthMinCondition();
            minLen.MinLength = 1;
            Conditions.Add(minLen);
        }
    }
}
