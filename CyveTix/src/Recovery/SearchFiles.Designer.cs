namespace CyveTix.Recovery
{
	partial class SearchFiles
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFiles));
			this.txtFilename = new DorbeVex.UI.ValidatorControls.ValidatedTextBox();
			this.condFilenameInput = new DorbeVex.UI.ValidatorControls.ConcreteConditions.FilenameInputCondition();
			this.condFilenameValidate = new DorbeVex.UI.ValidatorControls.ConcreteConditions.FilenameValidateCondition();
			this.cmbType = new DorbeVex.UI.SilentComboBox();
			this.lbFilename = new System.Windows.Forms.Label();
			this.lbType = new System.Windows.Forms.Label();
			this.txtSize = new DorbeVex.UI.ValidatorControls.ValidatedTextBox();
			this.condDigitInput = new DorbeVex.UI.ValidatorControls.ConcreteConditions.DigitInputCondition();
			this.lbSize = new System.Windows.Forms.Label();
			this.cmbCompare = new DorbeVex.UI.SilentComboBox();
			this.SuspendLayout();
			// 
			// txtFilename
			// 
			this.txtFilename.BackColor = System.Drawing.Color.White;
			this.txtFilename.DefaultText = null;
			this.txtFilename.InputCondition = this.condFilenameInput;
			resources.ApplyResources(this.txtFilename, "txtFilename");
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.PasswordChar = '\0';
			this.txtFilename.ShowErrorProvider = false;
			this.txtFilename.ValidatingCondition = this.condFilenameValidate;
			this.txtFilename.TextChanged += new System.EventHandler(this.UpdateDescriptionText);
			this.txtFilename.Validated += new System.EventHandler(this.txtFilename_Validated);
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.DropDownWidth = 250;
			resources.ApplyResources(this.cmbType, "cmbType");
			this.cmbType.Name = "cmbType";
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.UpdateDescriptionText);
			// 
			// lbFilename
			// 
			resources.ApplyResources(this.lbFilename, "lbFilename");
			this.lbFilename.BackColor = System.Drawing.Color.Transparent;
			this.lbFilename.Name = "lbFilename";
			// 
			// lbType
			// 
			resources.ApplyResources(this.lbType, "lbType");
			this.lbType.BackColor = System.Drawing.Color.Transparent;
			this.lbType.Name = "lbType";
			this.lbType.Click += new System.EventHandler(this.lbType_Click);
			// 
			// txtSize
			// 
			this.txtSize.BackColor = System.Drawing.Color.White;
			this.txtSize.DefaultText = null;
			this.txtSize.InputCondition = this.condDigitInput;
			resources.ApplyResources(this.txtSize, "txtSize");
			this.txtSize.Name = "txtSize";
			this.txtSize.PasswordChar = '\0';
			this.txtSize.ShowErrorProvider = false;
			this.txtSize.ValidatingCondition = null;
			this.txtSize.ValidatingName = null;
			this.txtSize.TextChanged += new System.EventHandler(this.UpdateDescriptionText);
			this.txtSize.Validated += new System.EventHandler(this.txtSize_Validated);
			// 
			// lbSize
			// 
			resources.ApplyResources(this.lbSize, "lbSize");
			this.lbSize.BackColor = System.Drawing.Color.Transparent;
			this.lbSize.Name = "lbSize";
			// 
			// cmbCompare
			// 
			this.cmbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbCompare, "cmbCompare");
			this.cmbCompare.Items.AddRange(new object[] {
            resources.GetString("cmbCompare.Items"),
            resources.GetString("cmbCompare.Items1"),
            resources.GetString("cmbCompare.Items2")});
			this.cmbCompare.Name = "cmbCompare";
			this.cmbCompare.SelectedIndexChanged += new System.EventHandler(this.UpdateDescriptionText);
			// 
			// SearchFiles
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.cmbCompare);
			this.Controls.Add(this.txtFilename);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.lbFilename);
			this.Controls.Add(this.lbType);
			this.Controls.Add(this.txtSize);
			this.Controls.Add(this.lbSize);
			this.Name = "SearchFiles";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		private DorbeVex.UI.ValidatorControls.ConcreteConditions.DigitInputCondition condDigitInput;
		private DorbeVex.UI.ValidatorControls.ConcreteConditions.FilenameInputCondition condFilenameInput;
		private DorbeVex.UI.ValidatorControls.ConcreteConditions.FilenameValidateCondition condFilenameValidate;
		private DorbeVex.UI.ValidatorControls.ValidatedTextBox txtFilename;
		private DorbeVex.UI.SilentComboBox cmbType;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.Label lbFilename;
		private DorbeVex.UI.ValidatorControls.ValidatedTextBox txtSize;
		private System.Windows.Forms.Label lbSize;
		private DorbeVex.UI.SilentComboBox cmbCompare;
	}
}
