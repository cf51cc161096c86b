/*
 * Requires a string of at least MinLength characters, 0 unless set, and never rejects a single
 * character on its own; GetErrors returns an empty collection for valid input and otherwise one
 * message.
 */
namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for LengthCondirion.
	/// </summary>
	public class LengthMinCondition : BaseCondition
	{
		private int _minLength = 0;

		public int MinLength
		{
			get { return _minLength; }
			set { _minLength = value; }
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringMethod/*' />
		public override bool IsValidString(string validationString)
		{
			// Null passes only when MinLength is exactly 0 and fails otherwise, even when
			// MinLength is negative and any real string would pass.
			if (validationString == null)
			{
				if (_minLength == 0)
					return true;
				else
					return false;
			}
			if (validationString.Length < _minLength)
				return false;
			return true;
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

			errors.Add(string.Format(DorbeVex.Common.Resources.MB_Condition_LengthMinCondition, "{0}", _minLength));
			return errors;
		}
	}
}
