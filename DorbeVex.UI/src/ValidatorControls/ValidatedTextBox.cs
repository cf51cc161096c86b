/*
 * Wraps a borderless FilteredTextBox inside a ValidatedControl so typed text can be validated. The
 * constructor builds the inner box, registers it with the base class and forwards its TextChanged
 * and EnterPress events, while Text and PasswordChar read and write straight through to it.
 */
namespace DorbeVex.UI.ValidatorControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Diagnostics.CodeAnalysis;

    [ToolboxBitmap(typeof(ValidatedTextBox))]
    public class ValidatedTextBox : ValidatedControl
    {
        private IContainer components;
        private FilteredTextBox ucFilteredTextBox;

        private EventHandler enterPress;
        public event EventHandler EnterPress
        {
            add
            {
                this.enterPress += value;
            }
            remove
            {
                this.enterPress -= value;
            }
        }

        public ValidatedTextBox()
        {
            this.InitializeComponent();
            this.SetValidatingControl(ucFilteredTextBox);
            // Raises the wrapper's own TextChanged so its subscribers see edits made in the inner
            // box.
            ucFilteredTextBox.TextChanged += delegate { this.OnTextChanged(EventArgs.Empty); };
        }

        /// <summary>
        /// Passes the inner box as sender, not this wrapper.
        /// </summary>
        protected void OnEnterPress(object sender, EventArgs args)
        {
            if (this.enterPress != null)
            {
                this.enterPress(sender, args);
            }
        }

        public char PasswordChar
        {
            get
            {
                return ucFilteredTextBox.PasswordChar;
            }
            set
            {
                ucFilteredTextBox.PasswordChar = value;
            }
        }

        /// <summary>
        /// Repeats the registration the constructor performs, for callers that need it done again
        /// after construction.
        /// </summary>
        public void SetValidatingControl()
        {
            this.SetValidatingControl(ucFilteredTextBox);
        }

        [DefaultValue("")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return this.ucFilteredTextBox.Text;
            }
            set
            {
                this.ucFilteredTextBox.Text = value;
                // Runs after the new text is stored, so ApplyDefaultText acts on the value just
                // written rather than the old one.
                this.ApplyDefaultText();
            }
        }

        /// <summary>
        /// The inner box, with its own border off, sits at (1,1) and measures 229 by 18 inside the
        /// 232 by 20 wrapper, leaving a one- or two-pixel margin around it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucFilteredTextBox = new FilteredTextBox();
            this.SuspendLayout();
            // 
            // ucFilteredTextBox
            // 

            this.ucFilteredTextBox.Condition = null;
            this.ucFilteredTextBox.Dock = DockStyle.None;
            this.ucFilteredTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ucFilteredTextBox.Name = "ucFilteredTextBox";
            this.ucFilteredTextBox.Size = new System.Drawing.Size(229, 18);
            this.ucFilteredTextBox.Location = new System.Drawing.Point(1, 1);
            this.ucFilteredTextBox.TabIndex = 0;
            this.ucFilteredTextBox.EnterPress += new EventHandler(this.OnEnterPress);

            this.Controls.Add(ucFilteredTextBox);
            this.Name = "ValidatedTextBox";
            this.Size = new System.Drawing.Size(232, 20);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
