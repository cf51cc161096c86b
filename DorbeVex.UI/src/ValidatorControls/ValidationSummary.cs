/*
 * Checks every IValidated control under a container and collects their errors into one message
 * that is shown to the user. The container comes from the ContainerControl property, or at design
 * time from the designer's root component. Controls that are not IValidated are searched
 * recursively. IsValid shows the message and focuses the first invalid control, and HideErrors
 * clears the display along the same path.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using DorbeVex.Common;
using System.Text;
using DorbeVex.UI;

namespace DorbeVex.UI.ValidatorControls
{
    [ToolboxBitmap(typeof(ValidationSummary))]
    public class ValidationSummary : Component
    {
		private ContainerControl _containerControl;

		public ContainerControl ContainerControl
		{
			get
			{
				return this._containerControl;
			}
			set
			{
				this._containerControl = value;
			}
		}

		/// <summary>
		/// At design time the designer's root form or user control becomes the default container,
		/// so dropping the component on a form links it to that form.
		/// </summary>
		public override ISite Site
		{
			get
			{
				return base.Site;
			}
			set
			{
				base.Site = value;

				if (value == null)

					return;

				IDesignerHost designerHost = value.GetService(typeof(IDesignerHost)) as IDesignerHost;

				if (designerHost != null)
				{
					IComponent rootComponent = designerHost.RootComponent;
					if (rootComponent is ContainerControl)
						_containerControl = rootComponent as ContainerControl;
				}
			}
		}

        /// <summary>
        /// Walks the controls depth-first in collection order. IValidated controls show their
        /// errors and are not searched further; any other control is searched recursively, and its
        /// combined text is recorded against the first invalid control found inside it.
        /// </summary>
        private string GetError(Control container, out Control firstInvalidControl )
        {
            ErrorCollection errors = new ErrorCollection();

            foreach (Control control in container.Controls)
            {
                IValidated validated = control as IValidated;
                if (validated != null)
                {
					validated.ShowError();
                    if (!validated.IsValid)
                        errors.Add(new Error(control, validated.GetError()));

					continue;
                }

				Control c = control;
				if (c != null)
				{
					Control invControl = null;
					string error = GetError(c, out invControl);

					if ( error.Length > 0 )
						errors.Add( new Error(invControl, error) );
				}
            }

			{
				StringBuilder message = new StringBuilder();

				foreach (Error error in errors)
				{
					message.Append(error.Text);
				}

                // The first recorded error supplies the control to focus, i.e. the earliest
                // invalid control in traversal order.
                if (errors.Count == 0)
                    firstInvalidControl = null;
                else
                    firstInvalidControl = errors[0].Control;

				return message.ToString();
			}
        }

        /// <summary>
        /// When any error text exists, the combined message is shown over the container's form and
        /// focus moves to the first invalid control before false is returned.
        /// </summary>
        public bool IsValid()
        {
			Control firstInvalidControl;

			string errors = GetError(_containerControl, out firstInvalidControl);
			if (errors.Length != 0)
			{
                SOSMessageBox.Show(_containerControl.ParentForm, errors, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				firstInvalidControl.Focus();
				return false;
			}

            return true;
        }

        /// <summary>
        /// Uses the same traversal as GetError, so every control that was checked is also reset.
        /// </summary>
        private void HideErrors(Control container)
        {
            foreach (Control control in container.Controls)
            {
                IValidated validated = control as IValidated;
                if (validated != null)
                {
                    validated.HideError();
					continue;
                }

				Control c = control;
				if (c != null)
				{
					HideErrors(c);
				}
            }
        }

		public void HideErrors()
		{
			HideErrors(_containerControl);
		}

	}
}
