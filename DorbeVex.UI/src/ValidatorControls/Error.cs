using System;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for Error.
	/// </summary>
	internal class Error
	{
		private Control _control;
		private string _text;

		/// <summary>
		/// Pairs a message with its control so errors can be ordered by tab order.
		/// </summary>
		public Error(Control control, string text)
		{
			_control = control;
			_text = text;
		}

		/// <summary>
		/// Return tabIndex of control which have errors. 
		/// Needed to sort errors
		/// </summary>
		public int Index
		{
			get { return Control.TabIndex; }
		}

		/// <summary>
		/// Gets Error text
		/// </summary>
		public string Text
		{
			get { return _text; }
		}

		/// <summary>
		/// Gets Control which have error
		/// </summary>
		public Control Control
		{
			get { return _control; }
		}
	}
}
