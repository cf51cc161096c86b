/*
 * Shows a caption label followed by a red asterisk, docked together against the control's left or
 * right edge. Text and Font are forwarded to the caption, Font also to the asterisk, and setting
 * LeftAlignment re-docks both labels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls {
    public partial class RequiredFieldLabelControl : UserControl {
        bool _leftAlignment;

        public RequiredFieldLabelControl() {
            InitializeComponent();
            // Going through the property rather than the field runs ApplyAlignment, so the
            // right-edge docking order is applied at construction.
            this.LeftAlignment = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(true)]
        new public string Text {
            get {
                return this.lblMain.Text;
            }
            set {
                this.lblMain.Text = value;
            }
        }

        [Browsable(true)]
        new public Font Font {
            get {
                return this.lblMain.Font;
            }
            set {
                this.lblMain.Font = value;
                this.lblRequiredField.Font = value;
            }
        }

        [Browsable(true)]
        public Label Label {
            get {
                return this.lblMain;
            }
        }

        [Browsable(true)]
        public bool LeftAlignment {
            get {
                return _leftAlignment;
            }
            set {
                _leftAlignment = value;
                ApplyAlignment();
            }
        }

        /// <summary>
        /// WinForms docks the last control in Controls first, so this order keeps the asterisk
        /// directly after the caption for either edge.
        /// </summary>
        void ApplyAlignment() {
            if (this.LeftAlignment) {
                IncreaseControlsZorder(this.lblMain);
                this.lblMain.Dock = DockStyle.Left;

                this.lblRequiredField.Dock = DockStyle.Left;
            }
            else {
                IncreaseControlsZorder(this.lblRequiredField);
                this.lblRequiredField.Dock = DockStyle.Right;

                this.lblMain.Dock = DockStyle.Right;
            }
        }

        /// <summary>
        /// Removing and re-adding the control moves it to the end of Controls.
        /// </summary>
        void IncreaseControlsZorder(Control control) {
            this.Controls.Remove(control);
            this.Controls.Add(control);
        }
    }
}
