/*
 * Extends the scheduler password condition, whose constructor adds nothing, with one equality
 * comparison, so its Conditions list holds just that compare condition; the control it compares
 * against is read and set through ControlToCompare.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Summary description for SchedulerConfirmPasswordValidateCondition.
	/// </summary>
	public class SchedulerConfirmPasswordValidateCondition : SchedulerPasswordValidateCondition
	{
		CompareCondition _cndEqual = new CompareCondition();

		/// <summary>
		/// Создает новый экземпляр класса SchedulerConfirmPasswordValidateCondition.
		/// </summary>
		public SchedulerConfirmPasswordValidateCondition()
		{
			_cndEqual.CompareOperation = CompareOperation.Equal;
			Conditions.Add(_cndEqual);
		}

		public ValidatedControl ControlToCompare
		{
			get { return _cndEqual.ControlToCompare; }
			set { _cndEqual.ControlToCompare = value; }
		}
	}
}
