/*
 * Limits a string to at most MaxLength characters, 256 unless set; null passes. No character is
 * rejected on its own, so in the filtered controls it acts only through the whole-string check.
 */
namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for LengthMaxCondition.
	/// </summary>
	public class LengthMaxCondition : BaseCondition
	{
		private int _maxLength = 256;

		public int MaxLength
		{
			get { return _maxLength; }
			set { _maxLength = value; }
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringMethod/*' />
		public override bool IsValidString(string validationString)
		{
			if (validationString == null)
				return true;
			if (validationString.Length > _maxLength)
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
			// A null CustomError also differs from string.Empty, so only an empty one leads to the
			// built-in message.
			if (CustomError != string.Empty)
				return base.GetErrors (validationString);

			System.Collections.Specialized.StringCollection errors = new System.Collections.Specialized.StringCollection();
			if (IsValidString(validationString))
				return errors;

			// Passing "{0}" as the first argument leaves a literal {0} in the message for a later
			// format, while the limit fills {1}.
			errors.Add(string.Format(DorbeVex.Common.Resources.MB_Condition_LengthMaxCondition, "{0}", _maxLength));
			return errors;
		}
	}
}
