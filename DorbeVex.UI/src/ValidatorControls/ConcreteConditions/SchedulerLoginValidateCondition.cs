/*
 * Requires a login of at least one character; the single length condition rejects both an empty
 * string and null, since its minimum is not 0.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Summary description for SchedulerLoginValidateCondition.
	/// </summary>
	public class SchedulerLoginValidateCondition : CompositeCondition
	{
		public SchedulerLoginValidateCondition()
		{
			LengthMinCondition cndMinLength = new LengthMinCondition();
			cndMinLength.MinLength = 1;

			Conditions.Add(cndMinLength);
		}
	}
}
