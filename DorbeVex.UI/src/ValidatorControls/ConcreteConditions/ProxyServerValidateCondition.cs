/*
 * Builds a proxy server address check by filling the inherited Conditions list, in order, with
 * three sub-conditions: at least 3 characters, only English letters, digits and the characters
 * '.', '_' and '-', and a regular expression anchored at both ends, so it has to match the whole
 * input rather than a part of it.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Summary description for ProxyServerValidateCondition.
	/// </summary>
	public class ProxyServerValidateCondition: CompositeCondition
	{
		public ProxyServerValidateCondition()
		{
			LengthMinCondition cndMinLength = new LengthMinCondition();
			CharEnumCondition cndEnum = new CharEnumCondition();
			RegexCondition cndRegex = new RegexCondition();

			cndMinLength.MinLength = 3;

			cndEnum.AllowedSymbols = AllowedSymbols.EnLetters |
				AllowedSymbols.Digits |
				AllowedSymbols.Custom;
			cndEnum.CustomChars = "._-";

			// A dotted quad or a host name, either as the whole input.
			cndRegex.RegexPattern =
				@"^((([01]?\d?\d|2[0-4]\d|25[0-5])\.){3}([01]?\d?\d|2[0-4]\d|25[0-5])" +
				@"|([0-9a-z_!~*'()-]+\.)*([0-9a-z][0-9a-z-]{0,61})?[0-9a-z](\.[a-z]{2,6})?)$";

			Conditions.Add(cndMinLength);
			Conditions.Add(cndEnum);
			Conditions.Add(cndRegex);
		}
	}
}
