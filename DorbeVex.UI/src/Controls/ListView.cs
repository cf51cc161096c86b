/*
 * Extends the WinForms list view with owner-drawn detail cells, a per-column sort mark that flips
 * on each header click, an event naming the column under a left click, and in-place editing by
 * laying a caller's control over a cell. Header clicks go through ShowHeaderSortMark, which
 * updates sortDirections and the native header and then raises SortDirectionChange; no sorting
 * happens in this class. EditSubItem stores the edit state in fields that StopEditing reads and
 * clears. StopEditing runs on Enter, Escape, focus loss, resizing, scrolling and header tracking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace DorbeVex.UI.Controls
{
	public class ListView : System.Windows.Forms.ListView
	{
		private const TextFormatFlags CellTextFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis;
		private const int LVM_GETHEADER = 0x101F;
		private const int LVM_GETCOLUMNORDERARRAY = 0x103B;
		private const int HDM_SETITEM = 0x120C;
		private const int OCM_NOTIFY = 0x204E;
		private const int HDN_TRACKW = -328;
		private const int HDN_BEGINDRAG = -310;
		private EventHandler<SubItemEventArgs> subItemClicked;
		private EventHandler<SortDirectionChangeEventArgs> sortDirectionChange;
		private readonly Brush selectedTextBrush = SystemBrushes.Highlight;
		/// <summary>
		/// Last sort order per column index. GetSortOrder fills it lazily and SetSortOrder updates
		/// it; entries are never removed.
		/// </summary>
		private readonly Dictionary<int, SortOrder> sortDirections = new Dictionary<int, SortOrder>();
		/// <summary>
		/// State of the single in-place edit. EditSubItem sets it and StopEditing reads and resets
		/// it; a null editingControl means no edit is active.
		/// </summary>
		private Action<SubItemEndEditingEventArgs> editDoneCallback;
		private ListViewItem editItem;
		private int editSubItem;
		private Rectangle rect;
		private Control editingControl;
		/// <summary>
		/// Double buffering limits flicker from owner drawing. UserPaint is turned on only when
		/// NativeInterop.IsWinXP is false, and OnPaint then lets the native control render itself.
		/// </summary>
		public ListView()
		{
			base.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			if (!NativeInterop.IsWinXP)
			{
				base.SetStyle(ControlStyles.UserPaint, true);
			}
			OwnerDraw = true;
			ColumnClick += new ColumnClickEventHandler(ShowHeaderSortMark);
			DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(Handler_DrawColumnHeader);
			DrawItem += new DrawListViewItemEventHandler(Handler_DrawItem);
			DrawSubItem += new DrawListViewSubItemEventHandler(Handler_DrawSubItem);
		}
		/// <summary>
		/// Hides the base property only to attach ColumnCollectionEditor, so the designer adds
		/// columns that carry DrawTriangle; the collection returned is the base one.
		/// </summary>
		[Editor(typeof(ColumnCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public new ColumnHeaderCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}
		public event EventHandler<SubItemEventArgs> SubItemClicked
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				subItemClicked = (EventHandler<SubItemEventArgs>)Delegate.Combine(subItemClicked, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				subItemClicked = (EventHandler<SubItemEventArgs>)Delegate.Remove(subItemClicked, value);
			}
		}
		public event EventHandler<SortDirectionChangeEventArgs> SortDirectionChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				sortDirectionChange = (EventHandler<SortDirectionChangeEventArgs>)Delegate.Combine(sortDirectionChange, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				sortDirectionChange = (EventHandler<SortDirectionChangeEventArgs>)Delegate.Remove(sortDirectionChange, value);
			}
		}
		/// <summary>
		/// With UserPaint set, this Graphics' device context is handed to the default window
		/// procedure in a message. The HDC is released before base.OnPaint because the Graphics
		/// cannot be used while it is held.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (GetStyle(ControlStyles.UserPaint))
			{
				Message m = default(Message);
				m.HWnd = Handle;
				m.Msg = 792;
				m.WParam = e.Graphics.GetHdc();
				m.LParam = (IntPtr)4;
				DefWndProc(ref m);
				e.Graphics.ReleaseHdc(m.WParam);
			}
			base.OnPaint(e);
		}
		/// <summary>
		/// Clears the mark on every column so only the clicked one shows it, then flips that
		/// column's order. On a first click GetSortOrder records Ascending, so Descending is shown;
		/// the next click turns Descending into Ascending.
		/// </summary>
		private void ShowHeaderSortMark(object sender, ColumnClickEventArgs e)
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				ShowHeaderIcon(i, SortOrder.None);
			}
			SortOrder sortOrder = GetSortOrder(e.Column);
			SortOrder newSortOrder = ((sortOrder == SortOrder.None || sortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending);
			ShowHeaderIcon(e.Column, newSortOrder);
			SetSortOrder(e.Column, newSortOrder);
			InvokeSortDirectionChange(new SortDirectionChangeEventArgs(e.Column, newSortOrder));
		}
		private SortOrder GetSortOrder(int column)
		{
			SortOrder result;
			if (!sortDirections.TryGetValue(column, out result))
			{
				result = SortOrder.Ascending;
				sortDirections.Add(column, result);
			}
			return result;
		}
		private void SetSortOrder(int column, SortOrder sortOrder)
		{
			if (!sortDirections.ContainsKey(column))
			{
				sortDirections.Add(column, sortOrder);
			}
			else
			{
				sortDirections[column] = sortOrder;
			}
		}
		/// <summary>
		/// Out-of-range indexes are ignored. The column's alignment picks the base format bits,
		/// Ascending or Descending adds one more bit and None adds none, and HDM_SETITEM applies
		/// the result to that header item.
		/// </summary>
		private void ShowHeaderIcon(int columnIndex, SortOrder sortOrder)
		{
			if (columnIndex < 0 || columnIndex >= Columns.Count)
			{
				return;
			}
			IntPtr headerHandle = NativeInterop.SendMessage(Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
			System.Windows.Forms.ColumnHeader columnHeader = Columns[columnIndex];
			NativeInterop.HDITEM lParam = default(NativeInterop.HDITEM);
			lParam.mask = 4;
			switch (columnHeader.TextAlign)
			{
			case HorizontalAlignment.Left:
				lParam.fmt = 20480;
				break;
			case HorizontalAlignment.Center:
				lParam.fmt = 20482;
				break;
			default:
				lParam.fmt = 16385;
				break;
			}
			switch (sortOrder)
			{
			case SortOrder.Ascending:
				lParam.fmt |= 1024;
				break;
			case SortOrder.Descending:
				lParam.fmt |= 512;
				break;
			}
			NativeInterop.SendMessage(headerHandle, HDM_SETITEM, new IntPtr(columnIndex), ref lParam);
		}
		private void InvokeSortDirectionChange(SortDirectionChangeEventArgs e)
		{
			var handler = sortDirectionChange;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		/// <summary>
		/// Fills each cell's background one pixel short on the top and right edges. In column 0 the
		/// 16-pixel icon sits after the indent and the text after the icon: IndentCount 2 at X 0
		/// puts the icon at 32 and the text at 48. A selected cell fills its text area with the
		/// highlight brush.
		/// </summary>
		private void Handler_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			int indent = (e.Item.IndentCount * 16);
			int textLeft = e.Bounds.X + indent + 16;
			SolidBrush solidBrush = new SolidBrush(BackColor);
			Rectangle bounds = e.Bounds;
			bounds.Y++;
			bounds.Height--;
			bounds.Width--;
			if (e.ColumnIndex == 0)
			{
				e.Graphics.FillRectangle(solidBrush, bounds);
				rect.Height = 16;
				rect.Width = 16;
				rect.X = e.Bounds.X + indent;
				rect.Y = e.Bounds.Y;
				if (e.Item.ImageIndex > -1)
				{
					e.Graphics.DrawImage(SmallImageList.Images[e.Item.ImageIndex], rect);
				}
				rect.Height = e.Bounds.Height;
				rect.Width = e.Bounds.Width - textLeft;
				rect.X = textLeft;
				rect.Y = e.Bounds.Y;
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(selectedTextBrush, rect);
					TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, rect, SystemColors.HighlightText, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
				}
				else
				{
					TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, rect, e.Item.ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
				}
			}
            else
            {
				e.Graphics.FillRectangle(solidBrush, bounds);
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(selectedTextBrush, e.Bounds);
					TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font, e.Bounds, SystemColors.HighlightText, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
				}
				else
				{
					TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font, e.Bounds, e.Item.ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
				}
			}
			solidBrush.Dispose();
			// The glyph is drawn only for this namespace's ColumnHeader with DrawTriangle set, and
			// only over the right 15 pixels of a non-empty cell.
			ColumnHeader columnHeader = e.Header as ColumnHeader;
			if (columnHeader != null && columnHeader.DrawTriangle && !string.IsNullOrEmpty(e.Item.SubItems[e.ColumnIndex].Text))
			{
				Rectangle markerBounds = e.Bounds;
				markerBounds.X += e.Bounds.Width - 15;
				markerBounds.Width = 15;
				markerBounds.Height = 16;
				ControlPaint.DrawComboButton(e.Graphics, markerBounds, ButtonState.Flat);
			}
		}
		
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (View == View.Details && (e.Button & MouseButtons.Left) != 0)
			{
				ListViewItem item;
				int subItemAt = GetSubItemAt(e.Location, out item);
				if (subItemAt >= 0)
				{
					OnSubItemClicked(new SubItemEventArgs(subItemAt, item));
				}
			}
		}
		/// <summary>
		/// Walks the columns in display order from the item's left edge, adding widths until x
		/// falls inside one, and returns that column's Index. For example, with order [2,0,1],
		/// widths 50, 60 and 70 and the item at left 0, x = 80 lands in column 0 (50–110). If no
		/// item is under the point, the result is -1 and item is null.
		/// </summary>
		private int GetSubItemAt(Point point, out ListViewItem item)
		{
			int x = point.X;
			int y = point.Y;
			item = GetItemAt(x, y);
			if (item != null)
			{
				int[] columnOrder = GetColumnOrder();
				Rectangle bounds = item.GetBounds(ItemBoundsPortion.Entire);
				int i = bounds.Left;
				for (int j = 0; j < columnOrder.Length; j++)
				{
					System.Windows.Forms.ColumnHeader columnHeader = Columns[columnOrder[j]];
					if (x < i + columnHeader.Width)
					{
						return columnHeader.Index;
					}
					i += columnHeader.Width;
				}
			}
			return -1;
		}
		/// <summary>
		/// Reads the display order from the native list into an unmanaged buffer of one int per
		/// column. The finally block frees the buffer on both the fallback path and the normal
		/// path.
		/// </summary>
		private int[] GetColumnOrder()
		{
			IntPtr buffer = IntPtr.Zero;
			int[] order = new int[0];
			try
			{
				buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * Columns.Count);
				// The message fails where the list has no native header (under Mono); the columns'
				// DisplayIndex holds the same order.
				if (NativeInterop.SendMessage(Handle, LVM_GETCOLUMNORDERARRAY, new IntPtr(Columns.Count), buffer).ToInt32() == 0)
				{
					order = new int[Columns.Count];
					foreach (System.Windows.Forms.ColumnHeader column in Columns)
						order[column.DisplayIndex] = column.Index;
					return order;
				}
				order = new int[Columns.Count];
				Marshal.Copy(buffer, order, 0, Columns.Count);
			}
			finally
			{
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return order;
		}
		private void OnSubItemClicked(SubItemEventArgs e)
		{
			if (subItemClicked != null)
			{
				subItemClicked(this, e);
			}
		}
		/// <summary>
		/// Outside Details view the default drawing is used. In Details view DrawDefault stays
		/// false and Handler_DrawSubItem paints the cells.
		/// </summary>
		private void Handler_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if (View.Details != View)
			{
				e.DrawDefault = true;
			}
		}
		private void Handler_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}
		/// <summary>
		/// Makes the same display-order walk but stops at the matching Index. Left is the sum of
		/// the widths of the columns shown before it, and the top and height come from the item.
		/// For example, with order [2,0,1], widths 50, 60 and 70 and subItemIndex 1, X is 110 and
		/// the width is 70.
		/// </summary>
		private Rectangle GetSubItemBounds(ListViewItem lixtViewItem, int subItemIndex)
		{
			int[] columnOrder = GetColumnOrder();
			if (subItemIndex >= columnOrder.Length)
			{
				throw new IndexOutOfRangeException("SubItem " + subItemIndex + " out of range");
			}
			if (lixtViewItem == null)
			{
				throw new ArgumentNullException("lixtViewItem");
			}
			Rectangle bounds = lixtViewItem.GetBounds(ItemBoundsPortion.Entire);
			int left = bounds.Left;
			int position;
			for (position = 0; position < columnOrder.Length; position++)
			{
				System.Windows.Forms.ColumnHeader columnHeader = Columns[columnOrder[position]];
				if (columnHeader.Index == subItemIndex)
				{
					break;
				}
				left += columnHeader.Width;
			}
			return new Rectangle(left, bounds.Top, Columns[columnOrder[position]].Width, bounds.Height);
		}
		/// <summary>
		/// Resizing or scrolling moves cells away from the overlaid editor, so any edit is
		/// cancelled. Header tracking, drag start and ListViewNotifications.FIRST also cancel it,
		/// but only when they arrive as NOTIFY, not OCM_NOTIFY. Every message still reaches the
		/// base.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;
			if (msg == (int)NativeInterop.WindowMessages.SIZE || msg == (int)NativeInterop.WindowMessages.HSCROLL || msg == (int)NativeInterop.WindowMessages.VSCROLL)
			{
				StopEditing(false);
			}
			else if (msg == (int)NativeInterop.WindowMessages.NOTIFY || msg == OCM_NOTIFY)
			{
				NativeInterop.NMHDR nMHDR = (NativeInterop.NMHDR)m.GetLParam(typeof(NativeInterop.NMHDR));
				int code = nMHDR.code;
				if (code == HDN_TRACKW || code == HDN_BEGINDRAG || code == (int)NativeInterop.ListViewNotifications.FIRST)
				{
					if (m.Msg != OCM_NOTIFY)
					{
						StopEditing(false);
					}
				}
			}
			base.WndProc(ref m);
		}
		/// <summary>
		/// Clips the cell to the list's width and moves it into the parent's coordinates by Left
		/// and Top. It then shifts by the gap between the two parents' screen origins: origins
		/// (100,100) and (90,100) move it 10 right. Both parents must be non-null. Finally the
		/// rectangle is nudged 2 right, 1 up and 2 wider.
		/// </summary>
		public void EditSubItem(int subItemIndex, ListViewItem listViewItem, Control editControl, Action<SubItemEndEditingEventArgs> editDoneCallback)
		{
			this.editDoneCallback = editDoneCallback;
			Rectangle subItemBounds = GetSubItemBounds(listViewItem, subItemIndex);
			if (subItemBounds.X < 0)
			{
				subItemBounds.Width += subItemBounds.X;
				subItemBounds.X = 0;
			}
			if (subItemBounds.X + subItemBounds.Width > Width)
			{
				subItemBounds.Width = Width - subItemBounds.Left;
			}
			subItemBounds.Offset(Left, Top);
			Point origin = new Point(0, 0);
			Point parentOrigin = Parent.PointToScreen(origin);
			Point editParentOrigin = editControl.Parent.PointToScreen(origin);
			subItemBounds.Offset(parentOrigin.X - editParentOrigin.X, parentOrigin.Y - editParentOrigin.Y);
			subItemBounds = new Rectangle(subItemBounds.X + 2, subItemBounds.Y - 1, subItemBounds.Width + 2, subItemBounds.Height);
			editControl.Bounds = subItemBounds;
			editControl.Visible = true;
			editControl.BringToFront();
			editControl.Focus();
			editingControl = editControl;
			editingControl.Leave += new EventHandler(editControl_Leave);
			editingControl.KeyPress += new KeyPressEventHandler(editControl_KeyPress);
			editItem = listViewItem;
			editSubItem = subItemIndex;
		}
		private void editControl_Leave(object sender, System.EventArgs e)
		{
			StopEditing(true);
		}
		/// <summary>
		/// Escape cancels the edit and Enter accepts it; other keys reach the control unchanged.
		/// </summary>
		private void editControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
			case '\u001b':
				StopEditing(false);
				break;
			case '\r':
				StopEditing(true);
				break;
			}
		}
		/// <summary>
		/// Does nothing when no edit is active. The callback receives the editor's text when
		/// accepting and the sub-item's current text otherwise, with cancel set to !acceptChanges.
		/// The handlers are unhooked before the control is hidden, so a Leave raised by hiding it
		/// cannot re-enter.
		/// </summary>
		private void StopEditing(bool acceptChanges)
		{
			if (editingControl != null)
			{
				if (editDoneCallback != null)
				{
					editDoneCallback(new SubItemEndEditingEventArgs(editingControl, editItem, editSubItem, acceptChanges ? editingControl.Text : editItem.SubItems[editSubItem].Text, !acceptChanges));
				}
				editingControl.Leave -= new EventHandler(editControl_Leave);
				editingControl.KeyPress -= new KeyPressEventHandler(editControl_KeyPress);
				editingControl.Visible = false;
				editingControl = null;
				editItem = null;
				editSubItem = -1;
			}
		}
	}
}
