/*
 * Gives the designer's column collection editor this namespace's ColumnHeader as the type it
 * creates for new entries.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
namespace DorbeVex.UI.Controls
{
	public class ColumnCollectionEditor : CollectionEditor
	{
		public ColumnCollectionEditor(Type type) : base(type)
		{
		}
		protected override Type CreateCollectionItemType()
		{
			return typeof(ColumnHeader);
		}
	}
}
