/*
 * Pairs a ValidatedTextBox with a red Label that appears only when the text box reports a failed
 * validation, and exposes the pair through IValidated. GetError and IsValid delegate to the inner
 * text box, IsPassword maps onto its PasswordChar, and Enabled is applied to both this control and
 * the text box.
 */
using System.Windows.Forms;
using DorbeVex.UI;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace DorbeVex.UI.ValidatorControls
{
    public class ValidatedTextBoxWithErrorLabel : UserControl, IValidated
    {
        private IContainer components;
        private ValidatedTextBox validatedTextBox;
        private Label lblError;

        public ValidatedTextBoxWithErrorLabel()
        {
            this.InitializeComponent();

            this.lblError.Visible = false;
            // Clears the "validatedTextBox1" placeholder set by InitializeComponent.
            this.TextBox.Text = "";
            this.IsPassword = false;

            // Subscribed after the text has been cleared, so the label handler sees only
            // validation results raised later.
            this.validatedTextBox.ValidationComplete +=
                new System.EventHandler<ValidationEventArgs>(
                    this.ValidatedTextBoxValidationComplete);
            this.lblError.ForeColor = Color.Red;
        }

        /// <summary>
        /// Visibility follows each result, but the text changes only on failure, so the label keeps
        /// the last error while hidden.
        /// </summary>
        private void ValidatedTextBoxValidationComplete(object sender, ValidationEventArgs e)
        {
            this.lblError.Visible = !e.IsValid;
            if (!e.IsValid)
            {
                this.lblError.Text = e.SimpleError;
            }
        }

        public ValidatedTextBox TextBox
        {
            get
            {
                return this.validatedTextBox;
            }
        }

        public Label ErrorLabel
        {
            get
            {
                return this.lblError;
            }
        }

        public override string Text
        {
            get
            {
                return this.validatedTextBox.Text;
            }
            set
            {
                this.validatedTextBox.Text = value;
            }
        }

        /// <summary>
        /// Only '*' counts as password mode: a box masked with '#' reads false, so setting false
        /// matches the current value and the '#' stays; setting true writes '*', and setting false
        /// from '*' writes '\0', which turns masking off.
        /// </summary>
        public bool IsPassword
        {
            get
            {
                return this.TextBox.PasswordChar == '*';
            }
            set
            {
                if (value != this.IsPassword)
                {
                    this.TextBox.PasswordChar = value ? '*' : '\0';
                }
            }
        }

        public void SetToInitialState()
        {
            this.lblError.Visible = false;
            this.TextBox.Text = string.Empty;
            this.TextBox.HideError();
        }
        /// <summary>
        /// Declared with new, so it runs only when called through this type; setting Enabled
        /// through a Control reference skips the explicit assignment to the inner text box.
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
                validatedTextBox.Enabled = value;
            }
        }

        public string GetError()
        {
            return this.validatedTextBox.GetError();
        }

        public bool IsValid
        {
            get
            {
                return this.validatedTextBox.IsValid;
            }
        }

        public void ShowError()
        { }

        public void HideError()
        { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label starts at y 20, directly under the 20-pixel-high text box, and wraps within
        /// 200 to 400 pixels of width because its maximum height of 0 leaves height unbounded.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblError = new System.Windows.Forms.Label();
            this.validatedTextBox = new ValidatedTextBox();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(0, 20);
            this.lblError.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblError.MinimumSize = new System.Drawing.Size(200, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(200, 13);
            this.lblError.TabIndex = 1;
            this.lblError.Text = "label1";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // validatedTextBox
            // 
            this.validatedTextBox.BackColor = System.Drawing.Color.White;
            this.validatedTextBox.DefaultText = null;
            this.validatedTextBox.InputCondition = null;
            this.validatedTextBox.Location = new System.Drawing.Point(0, 0);
            this.validatedTextBox.Name = "validatedTextBox";
            this.validatedTextBox.PasswordChar = '\0';
            this.validatedTextBox.ShowErrorProvider = false;
            this.validatedTextBox.Size = new System.Drawing.Size(200, 20);
            this.validatedTextBox.TabIndex = 0;
            this.validatedTextBox.Text = "validatedTextBox1";
            this.validatedTextBox.ValidatingCondition = null;
            this.validatedTextBox.ValidatingName = null;
            // 
            // ValidatedTextBoxWithErrorLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.validatedTextBox);
            this.Name = "ValidatedTextBoxWithErrorLabel";
            this.Size = new System.Drawing.Size(400, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
