/*
 * Defines a password condition that adds no sub-conditions; its Conditions list is whatever the
 * base class provides.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Summary description for SchedulerPasswordValidateCondition.
	/// </summary>
	public class SchedulerPasswordValidateCondition : CompositeCondition
	{
		public SchedulerPasswordValidateCondition()
		{
			
		}
	}
}
