namespace CyveTix.Recovery
{
	partial class RecoverPath
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecoverPath));
			this.chkIncludePath = new DorbeVex.UI.PictureCheckBox();
			this.btnBrows = new System.Windows.Forms.Button();
			this.chkSave = new DorbeVex.UI.PictureCheckBox();
			this.rdoUsersLocation = new DorbeVex.UI.PictureRadioButton();
			this.rdoDefault = new DorbeVex.UI.PictureRadioButton();
			this.txtLocationNew = new DorbeVex.UI.SilentTextBox();
			this.txtDefaultLocation = new DorbeVex.UI.SilentTextBox();
			this.SuspendLayout();
			// 
			// chkIncludePath
			// 
			resources.ApplyResources(this.chkIncludePath, "chkIncludePath");
			this.chkIncludePath.BackColor = System.Drawing.Color.Transparent;
			this.chkIncludePath.Checked = true;
			this.chkIncludePath.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIncludePath.Name = "chkIncludePath";
			this.chkIncludePath.ToolTip = null;
			this.chkIncludePath.UseVisualStyleBackColor = false;
			// 
			// btnBrows
			// 
			resources.ApplyResources(this.btnBrows, "btnBrows");
			this.btnBrows.Name = "btnBrows";
			this.btnBrows.Click += new System.EventHandler(this.btnBrows_Click);
			// 
			// chkSave
			// 
			resources.ApplyResources(this.chkSave, "chkSave");
			this.chkSave.BackColor = System.Drawing.Color.Transparent;
			this.chkSave.Name = "chkSave";
			this.chkSave.ToolTip = null;
			this.chkSave.UseVisualStyleBackColor = false;
			// 
			// rdoUsersLocation
			// 
			resources.ApplyResources(this.rdoUsersLocation, "rdoUsersLocation");
			this.rdoUsersLocation.BackColor = System.Drawing.Color.Transparent;
			this.rdoUsersLocation.Name = "rdoUsersLocation";
			this.rdoUsersLocation.UseVisualStyleBackColor = false;
			// 
			// rdoDefault
			// 
			resources.ApplyResources(this.rdoDefault, "rdoDefault");
			this.rdoDefault.BackColor = System.Drawing.Color.Transparent;
			this.rdoDefault.Checked = true;
			this.rdoDefault.Name = "rdoDefault";
			this.rdoDefault.TabStop = true;
			this.rdoDefault.UseVisualStyleBackColor = false;
			this.rdoDefault.CheckedChanged += new System.EventHandler(this.rbDefault_CheckedChanged);
			// 
			// txtLocationNew
			// 
			resources.ApplyResources(this.txtLocationNew, "txtLocationNew");
			this.txtLocationNew.Name = "txtLocationNew";
			this.txtLocationNew.ReadOnly = true;
			// 
			// txtDefaultLocation
			// 
			resources.ApplyResources(this.txtDefaultLocation, "txtDefaultLocation");
			this.txtDefaultLocation.Name = "txtDefaultLocation";
			this.txtDefaultLocation.ReadOnly = true;
			// 
			// RecoverPath
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.chkIncludePath);
			this.Controls.Add(this.btnBrows);
			this.Controls.Add(this.chkSave);
			this.Controls.Add(this.rdoUsersLocation);
			this.Controls.Add(this.rdoDefault);
			this.Controls.Add(this.txtLocationNew);
			this.Controls.Add(this.txtDefaultLocation);
			this.Name = "RecoverPath";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected System.Windows.Forms.Button btnBrows;
		protected DorbeVex.UI.SilentTextBox txtLocationNew;
		protected DorbeVex.UI.SilentTextBox txtDefaultLocation;
		protected DorbeVex.UI.PictureCheckBox chkIncludePath;
		protected DorbeVex.UI.PictureCheckBox chkSave;
		protected DorbeVex.UI.PictureRadioButton rdoUsersLocation;
		protected DorbeVex.UI.PictureRadioButton rdoDefault;
		private SOSLibrary.Account account;
	}
}
