/*
 * Holds a combo box's text to a BaseCondition. Keystrokes are vetted in OnKeyPress before they
 * land; any other edit is caught afterwards from the EN_UPDATE notification, diffed against
 * _prevText, the last accepted text, and rebuilt from the accepted characters only. The Text
 * setter trims assigned values too, and rejected input raises LossChar.
 */
using System;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for FilteredComboBox.
	/// </summary>
	internal class FilteredComboBox : SilentComboBox, IFiltered
	{
		private BaseCondition _condition;
		private string _prevText = string.Empty;
		private const int WM_COMMAND = 0x0111;
		private const int EN_UPDATE = 0x0400;

		public FilteredComboBox()
			: base()
		{}

		public BaseCondition Condition
		{
			get { return _condition; }
			set
			{
				_condition = value;
				// Reassigning Text runs the filtering setter, so text already present is trimmed
				// to fit the new condition.
				Text = Text;
			}
		}

		public Control Control
		{
			get { return this; }
		}

		public event EventHandler LossChar;
		protected void OnLossChar()
		{
			if (LossChar != null)
				LossChar(this, EventArgs.Empty);
		}

		public event EventHandler EnterPress;
		protected void OnEnterPress(object sender, EventArgs args)
		{
			if (EnterPress != null)
				EnterPress(sender, args);
		}

		protected override void WndProc(ref Message m)
		{
			// The high word of WM_COMMAND's wParam carries the notification code; every other
			// message passes through untouched.
			if (_condition == null ||
				m.Msg != WM_COMMAND ||
				((int)m.WParam) >> 16 != EN_UPDATE)
			{
				base.WndProc(ref m);
				return;
			}
			int selectionStart, selectionLength;

			string newText = Text;
			string insertText;
			FilterCharProvider.FindInsert(
				_prevText, 
				newText, 
				out selectionStart, 
				out selectionLength,
				out insertText);

			bool b;
			string correctText = FilterCharProvider.InsertText(
				_prevText,
				insertText,
				selectionStart,
				selectionLength,
				_condition,
				out b);

			if (correctText != newText)
			{
				Text = correctText;
				// Places the caret after the kept part of the insertion, shifted by the net length
				// change plus the replaced length.
				SelectionStart = selectionStart + correctText.Length - _prevText.Length + selectionLength;
				OnLossChar();
			}
			_prevText = correctText;
			base.WndProc(ref m);
		}

		protected override void OnKeyPress (KeyPressEventArgs e)
		{
			FilterCharProvider.HandledKeyPress(Text, SelectionStart, SelectionLength, e, _condition);
			if (e.Handled)
				OnLossChar();
			base.OnKeyPress(e);
			// Enter is a control character, so it passes the filter and raises EnterPress once
			// base handling is done.
			if (e.KeyChar == '\r')
				OnEnterPress(this, EventArgs.Empty);
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (_condition == null ||
					value == null ||
					_condition.IsValidString(value))
				{
					base.Text = value;
					return;
				}
				string validText = string.Empty;
				foreach (char c in value)
					if (_condition.IsValidString(validText + c))
						validText += c;
				base.Text = validText;
			}
		}
	}
}
