/*
 * Passed to the callback given to ListView.EditSubItem when an edit ends. DisplayText holds the
 * editor's text on Enter or focus loss and the sub-item's unchanged text otherwise, and Cancel is
 * true when the edit was dropped.
 */
using System.Windows.Forms;
namespace DorbeVex.UI.Controls
{
	public class SubItemEndEditingEventArgs : SubItemEventArgs
	{
		private readonly Control editingControl;
		private bool cancel = true;
		private string text = string.Empty;
		public SubItemEndEditingEventArgs(Control editingControl, ListViewItem item, int subItemIndex, string display, bool cancel) : base(subItemIndex, item)
		{
			this.editingControl = editingControl;
			text = display;
			this.cancel = cancel;
		}
		public string DisplayText
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
		public Control EditingControl
		{
			get
			{
				return editingControl;
			}
		}
		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}
	}
}
