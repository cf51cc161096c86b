/*
 * Wraps a filtered input control in a bordered user control that checks its text against two
 * conditions and a placeholder, and shows the result through border, colours, an optional error
 * provider and a ValidationComplete event. A subclass supplies the inner control through
 * SetValidatingControl; most other members dereference that inner control, so it has to be set
 * first. Validation runs when the inner control raises Validating, which repaints, recolours,
 * shows the provider error and raises the event. The placeholder is drawn in grey italics while
 * the text is empty, is cleared on Enter and is restored on Leave.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using DorbeVex.Common;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;

namespace DorbeVex.UI.ValidatorControls
{
    public class ValidatedControl : UserControl, IValidated
    {
        /// <summary>
        /// Shown only when ShowErrorProvider is true; its ContainerControl starts as this control
        /// and is replaced with the parent in OnParentChanged.
        /// </summary>
        private readonly ErrorProvider _fcErrorProvider;
		private IFiltered _iFiltered;
		private BaseCondition _inputCondition;
		private BaseCondition _validatingCondition;
		private string _validatingName;
		/// <summary>
		/// Selects the red border: it stays false until the control is first left, and HideError
		/// resets it, so an untouched field keeps the default border even while invalid.
		/// </summary>
		private bool _wasEverFocused;
		private string _defaultText;
		/// <summary>
		/// Set by the IsValid getter when the text equals the placeholder and cleared only by
		/// HideError; GetError appends it after the condition messages.
		/// </summary>
		private string errorMessage;

		public ValidatedControl()
		{
			_wasEverFocused = false;
            ShowErrorProvider = false;

			_fcErrorProvider = new ErrorProvider();
			_fcErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            _fcErrorProvider.ContainerControl = this;

			Paint += new PaintEventHandler(ValidatedControl_Paint);
			Resize += new EventHandler(ValidatedControl_Resize);

			// Marks the control as touched and repaints at once, so the border shows the current
			// validity as soon as focus leaves.
			this.Leave += delegate
			{
				_wasEverFocused = true;
				RedrawControl();
			};
		}

        public bool ShowErrorProvider { get; set; }

		/// <summary>
		/// Non-combo controls are inset by one pixel so the drawn border stays visible, e.g. 100x20
		/// gives a 97x18 control at (1,1); a FilteredComboBox covers the whole area at 101x20 from
		/// (0,0).
		/// </summary>
		void ValidatedControl_Resize(object sender, EventArgs e)
		{
			if ( _iFiltered != null && _iFiltered.Control != null )
			{
                if (_iFiltered.Control is FilteredComboBox)
                {
                    _iFiltered.Control.Size = new Size(Width + 1, Height);
                    _iFiltered.Control.Location = new Point(0, 0);
                }
                else
                {
                    _iFiltered.Control.Size = new Size(Width - 3, Height - 2);
                    _iFiltered.Control.Location = new Point(1, 1);
                }
			}
		}

		protected void ValidatedControl_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, GetBorderColor(), ButtonBorderStyle.Solid);
		}

		private Color GetBorderColor()
		{
            if (IsValid || !_wasEverFocused)
                return GetDefaultBorderColor();
            else
                return GetForeColorWhenInvalid();
		}

		public void ShowError()
		{
            if (ShowErrorProvider)
			    ShowErrorWithProvider();
		}

		private void ShowErrorWithProvider()
		{
			_fcErrorProvider.SetError(this, (!IsValid ? GetError() : string.Empty));
		}

		/// <summary>
		/// Each failing message goes on its own line, prefixed with CRLF, with {0} replaced by
		/// ValidatingName, e.g. "{0} is required" with name "Email" becomes "\r\nEmail is
		/// required".
		/// </summary>
		private void AddError(StringBuilder sb, BaseCondition condition)
		{
			// Conditions are checked against the inner control's Text, the same text IsValid
			// checks.
			if (condition == null || condition.IsValidAll(_iFiltered.Control.Text))

				return;

			StringCollection errors = condition.GetErrors(_iFiltered.Control.Text);
			foreach (string err in errors)
			{
				sb.Append("\r\n");
				sb.Append(err.Replace("{0}", this._validatingName));
			}
		}

		private void AddError(StringBuilder sb, string message)
		{
			if (string.IsNullOrEmpty(message))
				return;

			sb.Append("\r\n");
			sb.Append(message.Replace("{0}", this._validatingName));
		}

		public void HideError()
		{
			SetBorderToDefault();
			ApplyDefaultAppereance();
			this.errorMessage = string.Empty;

            if (ShowErrorProvider)
			_fcErrorProvider.SetError(this, string.Empty);
		}

		private void SetBorderToDefault()
		{
			_wasEverFocused = false;
			RedrawControl();
		}

		[Browsable(false)]
		public bool IsValid
		{
			get
			{
				// Disabled or hidden controls always count as valid, so a summary walking the form
				// does not report them.
				if (!this.Enabled || !this.Visible)

					return true;

				if ((this._validatingCondition != null && !this._validatingCondition.IsValidAll(_iFiltered.Control.Text)))

					return false;

				if ((this._inputCondition != null && !this._inputCondition.IsValidAll(_iFiltered.Control.Text)))

					return false;

				// Text equal to the placeholder counts as no input; this branch also records the
				// message that GetError reports.
				if (!string.IsNullOrEmpty(_defaultText) && _iFiltered.Control.Text == _defaultText)
				{
					errorMessage = DorbeVex.Common.Resources.MB_Condition_ValidValueCondition;
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// IsValid runs first and may set errorMessage, so the third AddError sees the placeholder
		/// message from this same check.
		/// </summary>
		public string GetError()
		{
			if ( IsValid )

				return string.Empty;

			StringBuilder sb = new StringBuilder();

			AddError(sb, this.InputCondition);
			AddError(sb, this.ValidatingCondition);
			AddError(sb, this.errorMessage);

			return sb.ToString();
		}

		/// <summary>
		/// Detaches the previous inner control's handlers and removes it, then passes the current
		/// input condition to the new filter, adds its control and hooks Validating and LossChar
		/// before the default look and placeholder are applied.
		/// </summary>
		protected void SetValidatingControl(IFiltered iFiltered)
		{
			if (_iFiltered != null && _iFiltered.Control != null)
			{
				Controls.Remove(_iFiltered.Control);
				_iFiltered.Control.Validating -= new CancelEventHandler(_iFiltered_Validating);
				_iFiltered.LossChar -= new EventHandler(_iFiltered_LossChar);
				_iFiltered.Control.Enter -= new EventHandler(Control_Enter);
				_iFiltered.Control.Leave -= new EventHandler(Control_Leave);
			}

			_iFiltered = iFiltered;
			_iFiltered.Condition = _inputCondition;

			if ( _iFiltered != null )
			{
				Controls.Add(_iFiltered.Control);
				_iFiltered.Control.Validating += new CancelEventHandler(_iFiltered_Validating);
				_iFiltered.LossChar += new EventHandler(_iFiltered_LossChar);
			}

			if (_iFiltered != null && _iFiltered.Control != null)
			{
				ApplyDefaultAppereance();
			}

			SignOnDefaultTextApplying();
		}

		/// <summary>
		/// Unsubscribing before subscribing keeps exactly one Enter and one Leave handler, however
		/// often DefaultText is set.
		/// </summary>
		private void SignOnDefaultTextApplying()
		{
			if (_iFiltered != null && _iFiltered.Control != null && !string.IsNullOrEmpty(DefaultText))
			{
                _iFiltered.Control.Enter -= new EventHandler(Control_Enter);
                _iFiltered.Control.Leave -= new EventHandler(Control_Leave);
				_iFiltered.Control.Enter += new EventHandler(Control_Enter);
				_iFiltered.Control.Leave += new EventHandler(Control_Leave);
				ApplyDefaultText();
			}
		}

		void Control_Leave(object sender, EventArgs e)
		{
			ApplyDefaultText();
		}

		/// <summary>
		/// Runs only on empty text, so typed input is never overwritten.
		/// </summary>
		protected void ApplyDefaultText()
		{
			if (string.IsNullOrEmpty(_iFiltered.Control.Text) && !string.IsNullOrEmpty(DefaultText))
			{
				_iFiltered.Control.Font = new Font(_iFiltered.Control.Font, FontStyle.Italic);
				_iFiltered.Control.ForeColor = Color.Gray;
				_iFiltered.Control.Text = DefaultText;
			}
		}

		void Control_Enter(object sender, EventArgs e)
		{
			ApplyNormalFont();
		}

		/// <summary>
		/// Clears the text only if it still equals the placeholder, then restores the regular font
		/// and the normal colour.
		/// </summary>
		private void ApplyNormalFont()
		{
			if ( _iFiltered.Control.Text == DefaultText )
				_iFiltered.Control.Text = string.Empty;
			_iFiltered.Control.Font = new Font(_iFiltered.Control.Font, FontStyle.Regular);
			_iFiltered.Control.ForeColor = GetDefaultForeColor();
		}

		/// <summary>
		/// Accessors are synchronized so adding and removing handlers from several threads do not
		/// interleave.
		/// </summary>
		EventHandler<ValidationEventArgs> _validationComplete;
		public event EventHandler<ValidationEventArgs> ValidationComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_validationComplete += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_validationComplete -= value;
			}
		}

		/// <summary>
		/// Does not set e.Cancel, so focus can leave even when the value is invalid.
		/// </summary>
		private void _iFiltered_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RedrawControl();
			ApplyAppereance();
			ShowError();
			OnValidationComplete();
		}
		private void OnValidationComplete()
		{
			if (_validationComplete != null)
			{
				List<string> errors = GetErrors();
				_validationComplete(this, new ValidationEventArgs(this.IsValid, errors));
			}
		}

		/// <summary>
		/// Holds only condition messages, not the placeholder message, so the event can report
		/// IsValid false with an empty Errors list.
		/// </summary>
		private List<string> GetErrors()
		{
			List<string> errors = new List<string>();

			if ( !IsValid )
			{
				AddErrors(errors, this.InputCondition);
				AddErrors(errors, this.ValidatingCondition);
			}

			return errors;
		}

		private void AddErrors(ICollection<string> list, BaseCondition condition)
		{
			if (condition == null || condition.IsValidAll(_iFiltered.Control.Text))
				return;
			foreach (string err in condition.GetErrors(_iFiltered.Control.Text))
				list.Add(err.Replace("{0}", this._validatingName));
		}

		/// <summary>
		/// Matches the frame background to the inner control's colour once the control loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if ( _iFiltered == null || _iFiltered.Control == null )

				return;

			this.BackColor = _iFiltered.Control.BackColor;
		}

		/// <summary>
		/// Update after Invalidate repaints the border synchronously instead of waiting for the
		/// next paint message.
		/// </summary>
		private void RedrawControl()
		{
			this.Invalidate();
			this.Update();
		}

		protected void ApplyAppereance()
		{
			if (IsValid)
				ApplyDefaultAppereance();
			else
			{
				this._iFiltered.Control.BackColor = GetBackColorWhenInvalid();
				this._iFiltered.Control.ForeColor = GetForeColorWhenInvalid();
                this.BackColor = GetBackColorWhenInvalid();
                if (_iFiltered == null)
                    return;
                // An invalid combo box is inset to show the border, e.g. 100x20 gives 98x18 at
                // (1,1); ApplyDefaultAppereance restores 101x20 at (0,0).
                if (this._iFiltered.Control is FilteredComboBox)
                {
                    _iFiltered.Control.Location = new Point(1, 1);
                    _iFiltered.Control.Size = new Size(Width - 2, Height - 2);
                }
			}
		}

		protected void ApplyDefaultAppereance()
		{
			_iFiltered.Control.BackColor = GetDefaultBackColor();
			_iFiltered.Control.ForeColor = GetDefaultForeColor();
            this.BackColor = GetDefaultBackColor();
            if (_iFiltered == null)
                return;
            if (this._iFiltered.Control is FilteredComboBox)
            {
                _iFiltered.Control.Location = new Point(0, 0);
                _iFiltered.Control.Size = new Size(Width + 1, Height);
            }
		}

		protected void ApplyDisabledAppereance()
		{
			_iFiltered.Control.BackColor = Color.WhiteSmoke;
			_iFiltered.Control.ForeColor = GetDefaultForeColor();
            this.BackColor = Color.WhiteSmoke;
		}

		private static Color GetDefaultForeColor()
		{
			return SystemColors.ControlText;
		}
		private static Color GetDefaultBackColor()
		{
			return Color.White;
		}
        private static Color GetDefaultBorderColor()
		{
			return Color.FromArgb(255, 208, 222, 222);
		}
		private static Color GetForeColorWhenInvalid()
		{
			return Color.FromArgb(255, 206, 9, 9);
		}
		private static Color GetBackColorWhenInvalid()
		{
			return Color.FromArgb(255, 251, 227, 228);
		}

		/// <summary>
		/// The parent replaces the constructor's assignment; a parent that is not a
		/// ContainerControl sets the provider's container to null.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);

            _fcErrorProvider.ContainerControl = this.Parent as ContainerControl;
		}

		/// <summary>
		/// Beeps only when the application sound setting is on.
		/// </summary>
		private void _iFiltered_LossChar(object sender, EventArgs e)
		{
            if (DorbeVex.Common.Settings.Application.EnableSound)
            {
                Microsoft.VisualBasic.Interaction.Beep();
            }
		}

        public BaseCondition InputCondition
        {
            get
            {
                return this._inputCondition;
            }
            set
            {
                this._inputCondition = value;
                if ( this._iFiltered != null )
                {
                    // Keeps the filter's condition in step with later changes to the property.
                    this._iFiltered.Condition = this._inputCondition;
                }
            }
        }

        public BaseCondition ValidatingCondition
        {
            get
            {
                return this._validatingCondition;
            }
            set
            {
                this._validatingCondition = value;
            }
        }

		[Localizable(true)]
        public string ValidatingName
        {
            get
            {
                return this._validatingName;
            }
            set
            {
                this._validatingName = value;
            }
        }

		/// <summary>
		/// Hides the base property, so appearance changes only when Enabled is set through a
		/// ValidatedControl reference.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				if (value == true)
					ApplyDefaultAppereance();
				else
					ApplyDisabledAppereance();
			}
		}

		public string DefaultText
		{
			get
			{
				return this._defaultText;
			}
			set
			{ 
				this._defaultText = value;

				SignOnDefaultTextApplying();
			}
		}
	}

	public class ValidationEventArgs : EventArgs
	{
		private bool _isValid;
		private List<string> _errors;
		public ValidationEventArgs( bool isValid, List<string> errors )
		{
			this._isValid = isValid;
			this._errors = errors;
		}
		public bool IsValid
		{
			get
			{
				return _isValid;
			}
		}
		public List<string> Errors
		{
			get
			{
				return _errors;
			}
		}
		/// <summary>
		/// Shortens the first error at " with", e.g. "Email is required with format x" becomes
		/// "Email is required"; without " with" the whole message is returned, and with no errors
		/// the result is empty.
		/// </summary>
		public string SimpleError
		{
			get
			{
				if (_errors.Count == 0)
					return string.Empty;

				string str = _errors[0];
				int endPos = str.IndexOf(" with");
				return str.Substring(0, endPos != -1 ? endPos : str.Length);
			}
		}
	}
}
