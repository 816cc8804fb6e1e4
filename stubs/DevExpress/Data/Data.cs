// Stand-in for DevExpress (DevExpress.Data).
using System;

namespace DevExpress.Data
{
	public enum SummaryItemType { None, Sum, Count, Custom }

	/// <summary>
	/// Unlike DevExpress, this stub has no Descending sort order.
	/// </summary>
	public enum ColumnSortOrder { None, Ascending }

	/// <summary>新行建立后、提交前</summary>
	public class InitNewRowEventArgs : EventArgs
	{
		private int rowHandle;

		internal InitNewRowEventArgs(int rowHandle)
		{
			this.rowHandle = rowHandle;
		}

		public int RowHandle
		{
			get { return rowHandle; }
		}
	}

	public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
}
