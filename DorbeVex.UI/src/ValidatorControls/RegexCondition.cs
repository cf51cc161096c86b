/*
 * Accepts a string when RegexPattern matches it; IsValidChar returns true for every character, so
 * only the whole-string check filters.
 */
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for RegexCondition.
	/// </summary>
	public class RegexCondition : BaseCondition
	{
		private string _regexPattern;

		public string RegexPattern
		{
			get { return _regexPattern; }
			set { _regexPattern = value; }
		}
		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringMethod/*' />
		public override bool IsValidString(string validationString)
		{
			// Regex.IsMatch finds a match anywhere in the input, so the pattern must carry its own
			// ^ and $ to test the whole string; a null input or an unset pattern makes it throw
			// ArgumentNullException.
			return System.Text.RegularExpressions.Regex.IsMatch(validationString, _regexPattern);
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidCharModel/*' />
		public override bool IsValidChar(char validationChar)
		{
			return true;
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/GetErrors/*' />
		public override System.Collections.Specialized.StringCollection GetErrors(string validationString)
		{
			if (CustomError != string.Empty)
				return base.GetErrors (validationString);

			System.Collections.Specialized.StringCollection errors = new System.Collections.Specialized.StringCollection();
			if (IsValidString(validationString))
				return errors;

			// The message is fixed and names no part of the pattern.
			errors.Add(DorbeVex.Common.Resources.MB_Condition_RegexCondition);
			return errors;
		}
	}
}
