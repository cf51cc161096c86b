/*
 * Stacks a ValidatedComboBox above a red Label and shows the label only when the combo box reports
 * a failed validation. The constructor subscribes to ValidationComplete, hides the label and
 * clears the designer's sample text, after which the handler toggles the label on each result. The
 * remaining members pass through to the inner combo box.
 */
using System.Windows.Forms;
using DorbeVex.UI;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace DorbeVex.UI.ValidatorControls
{
    public class ValidatedComboBoxWithErrorLabel : UserControl
    {
        private IContainer components;
        private ValidatedComboBox validatedComboBox;
        private Label lblError;

        public ValidatedComboBoxWithErrorLabel()
        {
            this.InitializeComponent();
            this.validatedComboBox.ValidationComplete +=
                new System.EventHandler<ValidationEventArgs>(
                    validatedComboBox_ValidationComplete);

            this.lblError.Visible = false;
            // Clears the "validatedComboBox1" placeholder that InitializeComponent puts in the
            // combo box.
            this.ComboBox.Text = string.Empty;
        }

        /// <summary>
        /// The text is set only on failure, so a hidden label keeps the last error until the next
        /// failure replaces it; ForeColor is reset to red on every result, undoing any colour set
        /// through ErrorLabel.
        /// </summary>
        private void validatedComboBox_ValidationComplete(object sender, ValidationEventArgs e)
        {
            this.lblError.ForeColor = Color.Red;
            this.lblError.Visible = !e.IsValid;
            if (!e.IsValid)
            {
                this.lblError.Text = e.SimpleError;
            }
        }

        public ValidatedComboBox ComboBox
        {
            get
            {
                return this.validatedComboBox;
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
                return this.validatedComboBox.Text;
            }
            set
            {
                this.validatedComboBox.Text = value;
            }
        }

        /// <summary>
        /// Returns the control to its blank look: label hidden, text emptied, and the combo box's
        /// own error display cleared through HideError.
        /// </summary>
        public void SetToInitialState()
        {
            this.lblError.Visible = false;
            this.ComboBox.Text = "";
            this.ComboBox.HideError();
        }

        public ComboBox.ObjectCollection Items
        {
            get
            {
                return this.validatedComboBox.Items;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.validatedComboBox.SelectedIndex;
            }
            set
            {
                this.validatedComboBox.SelectedIndex = value;
            }
        }

        public object SelectedItem
        {
            get
            {
                return this.validatedComboBox.SelectedItem;
            }
            set
            {
                this.validatedComboBox.SelectedItem = value;
            }
        }
            
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label sits at y 20, just below the 20-pixel-high combo box at the origin; AutoSize
        /// lets it grow between 194 and 400 pixels wide, and a maximum height of 0 leaves height
        /// unbounded so long errors wrap.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblError = new System.Windows.Forms.Label();
            this.validatedComboBox = new ValidatedComboBox();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(0, 20);
            this.lblError.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblError.MinimumSize = new System.Drawing.Size(194, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(194, 13);
            this.lblError.TabIndex = 1;
            this.lblError.Text = "label1";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // validatedComboBox
            // 
            this.validatedComboBox.BackColor = System.Drawing.Color.White;
            this.validatedComboBox.DefaultText = null;
            this.validatedComboBox.InputCondition = null;
            this.validatedComboBox.ItemHeight = 13;
            this.validatedComboBox.Location = new System.Drawing.Point(0, 0);
            this.validatedComboBox.Name = "validatedComboBox";
            this.validatedComboBox.ReadOnly = false;
            this.validatedComboBox.ShowErrorProvider = false;
            this.validatedComboBox.Size = new System.Drawing.Size(200, 20);
            this.validatedComboBox.TabIndex = 0;
            this.validatedComboBox.Text = "validatedComboBox1";
            this.validatedComboBox.ValidatingCondition = null;
            this.validatedComboBox.ValidatingName = null;
            // 
            // ValidatedComboBoxWithErrorLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.validatedComboBox);
            this.Name = "ValidatedComboBoxWithErrorLabel";
            this.Size = new System.Drawing.Size(400, 47);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
