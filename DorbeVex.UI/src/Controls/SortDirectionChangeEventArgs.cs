/*
 * Carries the sort order ListView computed for a clicked column; the column index is kept by the
 * base ColumnClickEventArgs.
 */
using System.Windows.Forms;
namespace DorbeVex.UI.Controls
{
	public class SortDirectionChangeEventArgs : ColumnClickEventArgs
	{
		private readonly SortOrder sortOrder;
		public SortDirectionChangeEventArgs(int column, SortOrder sortOrder) : base(column)
		{
			this.sortOrder = sortOrder;
		}
		public SortOrder SortOrder
		{
			get
			{
				return sortOrder;
			}
		}
	}
}
