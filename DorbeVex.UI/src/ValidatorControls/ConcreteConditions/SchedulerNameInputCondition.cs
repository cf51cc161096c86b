/*
 * Caps a scheduler name at 50 characters with one length condition: exactly 50 passes, 51 fails,
 * and null is accepted.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Summary description for SchedulerNameInputCondition.
	/// </summary>
	public class SchedulerNameInputCondition : CompositeCondition
	{
		public SchedulerNameInputCondition()
		{
			LengthMaxCondition cndMaxLength = new LengthMaxCondition();
			cndMaxLength.MaxLength = 50;

			Conditions.Add(cndMaxLength);
		}
	}
}
