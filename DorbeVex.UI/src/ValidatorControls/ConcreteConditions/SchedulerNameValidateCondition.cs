/*
 * Checks a scheduler name with two conditions added in order: at least 2 characters, and a
 * character set of English letters, digits and the custom characters '@', '_' and space, so a
 * one-letter name such as 'a' fails on length.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Summary description for SchedulerNameValidateCondition.
	/// </summary>
	public class SchedulerNameValidateCondition : CompositeCondition
	{
		public SchedulerNameValidateCondition()
		{
			LengthMinCondition cndMinLength = new LengthMinCondition();
			CharEnumCondition cndEnum = new CharEnumCondition();

			cndMinLength.MinLength = 2;

			cndEnum.AllowedSymbols = AllowedSymbols.EnLetters |
				AllowedSymbols.Digits |
				AllowedSymbols.Custom;
			cndEnum.CustomChars = "@_ ";

			Conditions.Add(cndMinLength);
			Conditions.Add(cndEnum);
		}
	}
}
