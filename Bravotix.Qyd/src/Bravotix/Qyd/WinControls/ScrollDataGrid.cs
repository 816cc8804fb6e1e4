/*
 * Exposes the grid's protected vertical scroll bar, so outside code can test whether it is visible
 * and scroll a given row to the top.
 */
using System.Windows.Forms;

namespace Bravotix.Qyd.WinControls
{
	/// <summary>
	/// 可以从外部滚动的表格：是否有竖滚动条，滚动到某一行。
	/// </summary>
	public class ScrollDataGrid : DataGrid
	{
		/// <summary>竖滚动条是否显示（列宽按它扣除滚动条的宽度）</summary>
		public bool VerticalScrollBarVisible
		{
			get { return VertScrollBar.Visible; }
		}

		/// <summary>滚动到第 row 行，使它成为显示的第一行（滚动条的范围以内）</summary>
		public void ScrollToRow(int row)
		{
			if(row < 0 || !VertScrollBar.Visible)
				return;
			int value = row;
			// For example, Maximum 99 and LargeChange 10 give 90, the last value that still fills
			// the view. A larger row is clamped to that value, and a negative limit becomes 0.
			int max = VertScrollBar.Maximum - VertScrollBar.LargeChange + 1;
			if(value > max)
				value = max < 0 ? 0 : max;
			GridVScrolled(VertScrollBar, new ScrollEventArgs(ScrollEventType.ThumbPosition, value));
		}
	}
}
