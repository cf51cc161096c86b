/*
 * A hidden control that reports validity through events rather than through a condition: IsValid
 * raises OnIsValid on every read, GetError turns a failure into ErrorMessage plus a line break,
 * and ShowError and HideError only raise events, leaving any display to their subscribers.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for CustomValidator.
	/// </summary>
	[ToolboxBitmap(typeof(CustomValidator))]
	public class CustomValidator : Control, IValidated
	{
		public event EventHandler OnShowError;
		public event EventHandler OnHideError;
		public delegate void IsValidEventHandler(object sender, IsValidEventArgs args);
		public event IsValidEventHandler OnIsValid;

		public class IsValidEventArgs : EventArgs
		{
			private bool _isValid;
			public IsValidEventArgs()
			{
				_isValid = true;
			}
			public bool IsValid
			{
				get { return _isValid; }
				set { _isValid = value; }
			}
		}

		private string _errorMessage;

		public CustomValidator() : base()
		{
			// With no run-time appearance it starts hidden; the Visible override below keeps that
			// property out of the property grid and the designer's generated code.
			Visible = false;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		new public bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		public CustomValidator(IContainer container) : base()
		{
			Visible = false;
			// Registering with the container means the container's Dispose also disposes this
			// control.
			container.Add(this);
		}

		public string GetError()
		{
			if (IsValid)
				return string.Empty;
			else
				return _errorMessage + Environment.NewLine;
		}

		public bool IsValid
		{
			get
			{
				// A disabled validator, or one with no handler, counts as valid.
				if (!Enabled || OnIsValid == null)
					return true;
				IsValidEventArgs args = new IsValidEventArgs();
				OnIsValid(this, args);
				return args.IsValid;
			}
		}

		[Browsable(true), Localizable(true)]
		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

		public void ShowError()
		{
			if (OnShowError != null)
				OnShowError(this, EventArgs.Empty);
		}

		public void HideError()
		{
			if (OnHideError != null)
				OnHideError(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Paints only in design mode, drawing the embedded bitmap with the control's name
			// beside it; without that resource only the base painting runs.
			if (this.DesignMode)
			{
				base.OnPaint (e);
				Stream s = this.GetType().Assembly.GetManifestResourceStream(
					"SOSControls.ValidatorControls.CustomValidator.bmp"
					);

				if (s != null)
				{
					Image image = Image.FromStream(s);
					e.Graphics.DrawImage(image, 0, 0);
					e.Graphics.DrawString(Name, Font, Brushes.Black, image.Width, 0);
				}
			}
		}
	}
}
