/*
 * Hands validation to event subscribers: IsValidString and IsValidChar each raise their event with
 * a fresh argument object whose IsValid starts true, then return whatever IsValid holds once the
 * handlers have run. With no subscriber, every string and every character passes, so an unhooked
 * CustomCondition never rejects input.
 */
using System;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for CustomCondition.
	/// </summary>
	public class CustomCondition : BaseCondition
	{
		public delegate void IsValidStringEventHandler(object sender, IsValidStringEventArgs args);
		public delegate void IsValidCharEventHandler(object sender, IsValidCharEventArgs args);
		public event IsValidStringEventHandler OnIsValidString;
		public event IsValidCharEventHandler OnIsValidChar;

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringEventArgs/*' />
		public class IsValidStringEventArgs : EventArgs
		{
			private string _validationString;
			private bool _isValid;
			/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringEventArgsConstructor/*' />
			public IsValidStringEventArgs(string validationString)
			{
				_validationString = validationString;
				// Because of this default, a handler rejects only by setting IsValid to false; one
				// that leaves it untouched accepts.
				_isValid = true;
			}

			/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringEventArgsIsValidProperty/*' />
			public bool IsValid
			{
				get { return _isValid; }
				set { _isValid = value; }
			}
			/// <include file='MyDoc.xml' path='MyDocs/MyMembers/ValidationStringEventArgsIsValidProperty/*' />
			public string ValidationString
			{
				get { return _validationString; }
			}
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidCharEventArgs/*' />
		public class IsValidCharEventArgs : EventArgs
		{
			private char _validationChar;
			private bool _isValid;
			/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidCharEventArgsConstructor/*' />
			public IsValidCharEventArgs(char validationChar)
			{
				_validationChar = validationChar;
				_isValid = true;
			}

			/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidCharEventArgsIsValidProperty/*' />
			public bool IsValid
			{
				get { return _isValid; }
				set { _isValid = value; }
			}
			/// <include file='MyDoc.xml' path='MyDocs/MyMembers/ValidationCharEventArgsIsValidProperty/*' />
			public char ValidationString
			{
				get { return _validationChar; }
			}
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/CustomConditionConstructor/*' />
		public CustomCondition()
		{
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidStringMethod/*' />
		public override bool IsValidString(string validationString)
		{
			// An event with no subscribers is null, so the check returns valid instead of raising
			// it.
			if (OnIsValidString == null)
				return true;
			IsValidStringEventArgs args = new IsValidStringEventArgs(validationString);
			// All subscribers share this one args object and run in subscription order, so a later
			// handler can overwrite an earlier one's IsValid; the last write decides the result.
			OnIsValidString(this, args);

			return args.IsValid;
		}

		/// <include file='MyDoc.xml' path='MyDocs/MyMembers/IsValidCharModel/*' />
		public override bool IsValidChar(char validationChar)
		{
			// FilterCharProvider calls this for each typed or pasted character, so with no handler
			// here every character goes on to the string check.
			if (OnIsValidChar == null)
				return true;
			IsValidCharEventArgs args = new IsValidCharEventArgs(validationChar);
			OnIsValidChar(this, args);

			return args.IsValid;
		}
	}
}
