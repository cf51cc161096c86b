/*
 * Accepts text whose Int32 value is at most 65535. Empty text parses as 0 and passes, while
 * non-numeric or out-of-range text fails.
 */
using System;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class PortValidateCondition : CompositeCondition
    {
        public PortValidateCondition()
        {
            CompareCondition cnd = new CompareCondition();            
            cnd.CompareOperation = CompareOperation.NotGreater;
            cnd.CompareType = CompareType.Int32;
            cnd.ValueToCompare = "65535";
            
            Conditions.Add(cnd);
        }
    }
}
