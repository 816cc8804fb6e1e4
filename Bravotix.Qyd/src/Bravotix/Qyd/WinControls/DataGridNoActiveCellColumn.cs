/*
 * Overrides Edit with an empty body, so the grid never places its edit box over a cell in this
 * column and the cells stay display-only.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.WinControls
{
	/// <summary>
	/// 只显示不编辑的文本列：单元格不进入编辑状态（不出现编辑框），整行选中时也不显示活动单元格。
	/// </summary>
	public class DataGridNoActiveCellColumn : DataGridTextBoxColumn
	{
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
		}
	}
}
