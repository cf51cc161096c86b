/*
 * Lets the user pick a recovery folder: either the account's stored path or one chosen in a browse
 * dialog. UserAccount must be set first, because it fills the default box and supplies the account
 * that TrySave writes to.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using DorbeVex.UI;
using Common = DorbeVex.Common;

namespace CyveTix.Recovery
{
	public partial class RecoverPath : UserControl
	{
		public RecoverPath() {
			InitializeComponent();
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// WinForms accepts a transparent BackColor only once SupportsTransparentBackColor is
			// set, so this must come after the SetStyle calls.
			this.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.txtLocationNew.BackColor = SystemColors.Control;
		}
		public void CheckDefaultLocation() {
			this.rdoDefault.Checked = true;
		}
		/// <summary>
		/// Fails, after a warning, only when the user location is chosen and its text is empty or
		/// not an existing directory. If chkSave is also checked, the folder is stored on the
		/// account.
		/// </summary>
		public bool TrySave() {
			if (rdoUsersLocation.Checked) {
				if (
					string.IsNullOrEmpty(txtLocationNew.Text)
					|| !Directory.Exists(txtLocationNew.Text)
				) {
					SOSMessageBox.Show(this, Common.Resources.MB_RecoverTo_NoFolderSelected, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			if (rdoUsersLocation.Checked && chkSave.Checked) {
				account.RecoveryPath = txtLocationNew.Text;
				account.Update();
				return true;
			}
			return true;
		}
		/// <summary>
		/// Choosing either radio button flips rdoDefault.Checked, so this one handler decides which
		/// controls are enabled.
		/// </summary>
		private void rbDefault_CheckedChanged(object sender, EventArgs e) {
			txtDefaultLocation.Enabled = rdoDefault.Checked;
			txtLocationNew.Enabled = !rdoDefault.Checked;
			btnBrows.Enabled = !rdoDefault.Checked;
			chkSave.Enabled = !rdoDefault.Checked;
		}
		private void btnBrows_Click(object sender, EventArgs e) {
			using (var fBrowser = new FolderBrowserDialog()) {
				fBrowser.ShowNewFolderButton = true;
				fBrowser.Description = Common.Resources.SS_RecoverTo_SelectFolder;
				if (DialogResult.OK == fBrowser.ShowDialog(this)) {
					txtLocationNew.Text = fBrowser.SelectedPath;
				}
			}
		}
		public SOSLibrary.Account UserAccount {
			set {
				account = value;

				// A null account throws here; the error is logged and the box keeps its old text.
				try {
					txtDefaultLocation.Text = account.RecoveryPath;
				} catch (NullReferenceException nullRefEx) {
					Common.SysLog.Error(nullRefEx, "Error obtaining Global.Account.RecoveryPath at RecoverPath()");
				}
			}
		}
		public string RecoveryPath {
			get {
				if (!rdoDefault.Checked)
					return txtLocationNew.Text;
				else
					return txtDefaultLocation.Text;
			}
			// Unchecking the default makes the getter return this text.
			set {
				rdoDefault.Checked = false;
				txtLocationNew.Text = value;
			}
		}

		public bool OriginalPathInclude {
			get {
				return chkIncludePath.Checked;
			}
			set {
				chkIncludePath.Checked = value;
			}
		}
	}
}
