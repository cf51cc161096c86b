/*
 * Sets only a 50-character maximum for the proxy server, with no character rules.
 */
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class ProxyServerInputCondition : CompositeCondition
    {
        public ProxyServerInputCondition()
        {
            LengthMaxCondition len = new LengthMaxCondition();
            len.MaxLength = 50;
            Conditions.Add(len);
        }
    }
}
