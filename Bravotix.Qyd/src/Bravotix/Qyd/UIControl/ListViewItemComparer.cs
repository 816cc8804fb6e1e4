/*
 * Orders ListView rows by one column's cell text, for use as ListView.ListViewItemSorter. Both
 * arguments are cast to ListViewItem and compared with string.Compare, which uses the current
 * culture.
 */
using System.Collections;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 按某一列的文字排列 ListView 的行（ListView.ListViewItemSorter）。
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int column;

		public ListViewItemComparer(int column)
		{
			this.column = column;
		}

		public int Compare(object x, object y)
		{
			return string.Compare(Text((ListViewItem)x), Text((ListViewItem)y));
		}

		private string Text(ListViewItem item)
		{
			// A row with no sub-item at this index sorts as empty text, so it goes before every
			// row that has text.
			return column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
		}
	}
}
