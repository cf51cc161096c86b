/*
 * Wraps a FilteredComboBox inside a ValidatedControl so the combo box can be validated while
 * looking like a plain ComboBox to its users. The constructor builds the inner box, hands it to
 * the base class through SetValidatingControl, and forwards its SelectionChangeCommitted,
 * TextChanged and EnterPress events as events of this wrapper. Text, Items, SelectedIndex,
 * SelectedItem, ItemHeight and ReadOnly read and write straight through to the inner box, so the
 * wrapper keeps no copy of their values.
 */
namespace DorbeVex.UI.ValidatorControls
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using System.Drawing;

    [ToolboxBitmap(typeof(ValidatedComboBox))]
    public class ValidatedComboBox : ValidatedControl
    {
        private IContainer components;
        private FilteredComboBox ucFilteredComboBox;

        /// <summary>
        /// Backing delegate for EnterPress; OnEnterPress invokes whatever handlers were added
        /// through the event.
        /// </summary>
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

        private EventHandler selectionChangeCommitted;
        public event EventHandler SelectionChangeCommitted
        {
            add
            {
                this.selectionChangeCommitted += value;
            }
            remove
            {
                this.selectionChangeCommitted -= value;
            }
        }

        public ValidatedComboBox()
        {
            // InitializeComponent must run first because it creates ucFilteredComboBox, which the
            // next lines register and subscribe to; in the other order they would use a null
            // field.
            this.InitializeComponent();

            this.SetValidatingControl(ucFilteredComboBox);

            ucFilteredComboBox.SelectionChangeCommitted += ucFilteredComboBox_SelectionChangeCommitted;
            // Re-raises the inner box's text changes as this control's TextChanged with empty
            // args; being anonymous, this handler cannot be detached later.
            ucFilteredComboBox.TextChanged += delegate { this.OnTextChanged(EventArgs.Empty); };
        }

        protected virtual void OnSelectionChangeCommitted()
        {
            if (this.selectionChangeCommitted != null)
            {
                this.selectionChangeCommitted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Wired to the inner box's EnterPress in InitializeComponent and passes the original
        /// sender on, so handlers receive the FilteredComboBox rather than this wrapper, unlike
        /// SelectionChangeCommitted, which reports this control.
        /// </summary>
        protected void OnEnterPress(object sender, EventArgs args)
        {
            if (this.enterPress != null)
            {
                this.enterPress(sender, args);
            }
        }

        private void ucFilteredComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.OnSelectionChangeCommitted();
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        public override string Text
        {
            get
            {
                return this.ucFilteredComboBox.Text;
            }
            set
            {
                this.ucFilteredComboBox.Text = value;
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                // Read-only means the DropDownList style, where the user can only pick listed
                // items; DropDown and Simple both read as false.
                return (this.ucFilteredComboBox.DropDownStyle == ComboBoxStyle.DropDownList);
            }
            set
            {
                this.ucFilteredComboBox.DropDownStyle = (value)
                    ? ComboBoxStyle.DropDownList
                    : ComboBoxStyle.DropDown;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Localizable(true)]
        [Editor(@"System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            typeof(System.Drawing.Design.UITypeEditor))]
        public ComboBox.ObjectCollection Items
        {
            get
            {
                // Returns the inner box's own collection, so items added here appear in its
                // drop-down at once.
                return this.ucFilteredComboBox.Items;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return this.ucFilteredComboBox.SelectedIndex;
            }
            set
            {
                this.ucFilteredComboBox.SelectedIndex = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        public object SelectedItem
        {
            get
            {
                return this.ucFilteredComboBox.SelectedItem;
            }
            set
            {
                this.ucFilteredComboBox.SelectedItem = value;
            }
        }

        [Localizable(true)]
        public int ItemHeight
        {
            get
            {
                return this.ucFilteredComboBox.ItemHeight;
            }
            set
            {
                this.ucFilteredComboBox.ItemHeight = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) batch the settings so no layout pass runs until
        /// the inner box is configured and added.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucFilteredComboBox = new FilteredComboBox();
            this.SuspendLayout();
            //
            // ucFilteredComboBox
            // 
            this.ucFilteredComboBox.Condition = null;
           
            this.ucFilteredComboBox.Location = new System.Drawing.Point(0, 0);
            this.ucFilteredComboBox.Name = "ucFilteredComboBox";
            this.ucFilteredComboBox.TabIndex = 0;
            this.ucFilteredComboBox.EnterPress += new EventHandler(this.OnEnterPress);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
           
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ucFilteredComboBox);
            this.Name = "ValidatedComboBox";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; base.Dispose then disposes the child controls,
            // including the inner combo box.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
