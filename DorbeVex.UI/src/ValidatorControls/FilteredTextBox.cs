/*
 * Holds a text box's text to a BaseCondition: keystrokes are vetted in OnKeyPress, pastes are
 * caught at WM_PASTE and rebuilt through FilterCharProvider.InsertText, and the Text setter trims
 * assigned values. Dropped characters raise LossChar, and Enter raises EnterPress.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for FilteredTextBox.
	/// </summary>
	internal class FilteredTextBox : SilentTextBox, IFiltered
	{
		private const int WM_PASTE = 0x0302;
		private BaseCondition _condition;
		private string _data = string.Empty;

		/// <summary>
		/// Gets or sets validation condition of this text box
		/// </summary>
		public BaseCondition Condition
		{
			get { return _condition; }
			set
			{
				_condition = value;
				Text = Text;
			}
		}

		/// <summary>
		/// Gets this control.
		/// </summary>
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

		public FilteredTextBox()
			: base()
		{}

		protected override void WndProc(ref Message m)
		{
			if (_condition == null || m.Msg != WM_PASTE)
			{
				base.WndProc(ref m);
				return;
			}

			// Clipboard access needs a single-threaded apartment, so the text is read on a new STA
			// thread, and Join waits until _data has been written.
			Thread t = new Thread(new ThreadStart(GetData));
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			t.Join();
			// An empty clipboard ends the paste with no change; otherwise base.WndProc is never
			// called, so the box's own paste does not run and Text is set directly.
			if (_data == null || _data.Length == 0)
				return;

			bool b;
			Text = FilterCharProvider.InsertText(
				Text,
				_data,
				this.SelectionStart,
				this.SelectionLength,
				_condition,
				out b);
			if (b)
				OnLossChar();
		}

		private void GetData()
		{
			_data = Clipboard.GetText();
		}

		protected override void OnKeyPress (KeyPressEventArgs e)
		{
			FilterCharProvider.HandledKeyPress(Text, this.SelectionStart, this.SelectionLength, e, _condition);
			if (e.Handled)
				OnLossChar();
			base.OnKeyPress (e);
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
				// Keeps each character whose addition leaves the text so far valid: under a
				// LengthMaxCondition of 3, 'abcde' becomes 'abc', and under a LengthMinCondition
				// of 2, 'a' becomes empty.
				string validText = string.Empty;
				foreach (char c in value)
					if (_condition.IsValidString(validText + c))
						validText += c;
				base.Text = validText;
			}
		}
	}
}
