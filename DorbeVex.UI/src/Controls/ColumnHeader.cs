/*
 * Adds a DrawTriangle switch that ListView reads to draw a drop-down glyph in non-empty cells.
 */
using System.Windows.Forms;
namespace DorbeVex.UI.Controls
{
	public class ColumnHeader : System.Windows.Forms.ColumnHeader
	{
		public bool DrawTriangle
		{
			get;
			set;
		}
	}
}
