/*
 * Holds the item and column that SubItemClicked reports, both fixed at construction. The index is
 * the column's Index, not its display position.
 */
using System;
using System.Windows.Forms;
namespace DorbeVex.UI.Controls
{
	public class SubItemEventArgs : EventArgs
	{
		private readonly ListViewItem listViewItem;
		private readonly int subItemIndex;
		public SubItemEventArgs(int subItemIndex, ListViewItem listViewItem)
		{
			this.subItemIndex = subItemIndex;
			this.listViewItem = listViewItem;
		}
		public int SubItemIndex
		{
			get
			{
				return subItemIndex;
			}
		}
		public ListViewItem ListViewItem
		{
			get
			{
				return listViewItem;
			}
		}
	}
}
