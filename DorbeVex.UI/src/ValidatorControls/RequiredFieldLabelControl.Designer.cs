namespace DorbeVex.UI.ValidatorControls {
    partial class RequiredFieldLabelControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblMain = new System.Windows.Forms.Label();
            this.lblRequiredField = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMain.Location = new System.Drawing.Point(136, 0);
            this.lblMain.Margin = new System.Windows.Forms.Padding(0);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(29, 13);
            this.lblMain.TabIndex = 2;
            this.lblMain.Text = "label";
            this.lblMain.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRequiredField
            // 
            this.lblRequiredField.AutoSize = true;
            this.lblRequiredField.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblRequiredField.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredField.Location = new System.Drawing.Point(165, 0);
            this.lblRequiredField.Margin = new System.Windows.Forms.Padding(0);
            this.lblRequiredField.Name = "lblRequiredField";
            this.lblRequiredField.Size = new System.Drawing.Size(11, 13);
            this.lblRequiredField.TabIndex = 1;
            this.lblRequiredField.Text = "*";
            // 
            // RequiredFieldLabelControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.lblRequiredField);
            this.Name = "RequiredFieldLabelControl";
            this.Size = new System.Drawing.Size(176, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.Label lblRequiredField;
    }
}
