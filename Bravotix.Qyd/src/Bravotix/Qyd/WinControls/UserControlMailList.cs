using System;
using System.Windows.Forms;

namespace Bravotix.Qyd.WinControls
{
	/// <summary>
	/// 邮件式的列表（发件箱、收件箱、已发件、申报情况等）：只读表格，点击或上下键整行选中当前行。
	/// 鼠标选中另一行引发 OnSelectRowChanged，键盘移动引发 OnNavigateRow，Delete 键引发 OnDeleteRow。
	/// </summary>
	public class UserControlMailList : ScrollDataGrid
	{
		private int selectedRowIndex = -1;

		public event EventHandler OnSelectRowChanged;
		public event EventHandler OnNavigateRow;
		public event EventHandler OnDeleteRow;

		/// <summary>整行选中的行，-1 为没有</summary>
		public int SelectedRowIndex
		{
			get { return selectedRowIndex; }
			set
			{
				UnSelectRow();
				selectedRowIndex = value;
				if(value >= 0 && value < Count)
					Select(value);
			}
		}

		/// <summary>绑定的行数，没有绑定时为 0</summary>
		public int Count
		{
			get
			{
				CurrencyManager cm = Binding;
				return cm == null ? 0 : cm.Count;
			}
		}

		/// <summary>
		/// 绑定的表，设为空串即解除绑定（列表换帐户时这样做）。Mono's DataGrid, given an empty
		/// member on a bound data set, clears the columns of the table's style, and the list then
		/// showed no columns, even bound again; the grid is left with no source instead.
		/// </summary>
		public new string DataMember
		{
			get { return base.DataMember; }
			set
			{
				if(string.IsNullOrEmpty(value) && Binding != null)
					SetDataBinding(null, string.Empty);
				else
					base.DataMember = value;
			}
		}

		private CurrencyManager Binding
		{
			get
			{
				if(DataSource == null || BindingContext == null)
					return null;
				return (CurrencyManager)BindingContext[DataSource, DataMember];
			}
		}

		private void UnSelectRow()
		{
			if(selectedRowIndex >= 0 && selectedRowIndex < Count)
				UnSelect(selectedRowIndex);
		}

		/// <summary>按当前行重新整行选中：没有行时 SelectedRowIndex 为 -1</summary>
		public void RefreshSelect()
		{
			UnSelectRow();
			CurrencyManager cm = Binding;
			if(cm == null || cm.Count == 0)
			{
				selectedRowIndex = -1;
				return;
			}
			if(cm.Position < 0)
				cm.Position = 0;
			selectedRowIndex = cm.Position;
			Select(selectedRowIndex);
		}

		/// <summary>
		/// 绑定数据：先清除表格选中的行。Mono's DataGrid keeps the rows it selected by number
		/// across a binding, and its next click fails on one past the end of a shorter list.
		/// </summary>
		public new void SetDataBinding(object dataSource, string dataMember)
		{
			ResetSelection();
			base.SetDataBinding(dataSource, dataMember);
		}

		/// <summary>数据改变（增删行）后重读绑定的行，再选中当前行</summary>
		public void RefreshDataBinding()
		{
			// Binds again, through no source, rather than CurrencyManager.Refresh: Mono's DataGrid
			// keeps its current cell on a removed last row, and the refresh then fails on that row;
			// and it makes its rows anew only for another list, while the first row added to an
			// empty list fails before they are made (Select then fails on it).
			if(Binding != null)
			{
				object source = DataSource;
				string member = DataMember;
				SetDataBinding(null, string.Empty);
				SetDataBinding(source, member);
			}
			RefreshSelect();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			HitTestInfo hit = HitTest(e.X, e.Y);
			if(hit.Type != HitTestType.Cell && hit.Type != HitTestType.RowHeader)
				return;
			CurrencyManager cm = Binding;
			if(cm == null || hit.Row < 0 || hit.Row >= cm.Count)
				return;
			int old = selectedRowIndex;
			cm.Position = hit.Row;
			RefreshSelect();
			if(old != selectedRowIndex && OnSelectRowChanged != null)
				OnSelectRowChanged(this, EventArgs.Empty);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.Delete)
			{
				if(OnDeleteRow != null && selectedRowIndex != -1)
					OnDeleteRow(this, EventArgs.Empty);
				return true;
			}
			if(keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Home || keyData == Keys.End)
			{
				CurrencyManager cm = Binding;
				if(cm == null || cm.Count == 0)
					return true;
				int position = cm.Position;
				switch(keyData)
				{
					case Keys.Up: position--; break;
					case Keys.Down: position++; break;
					case Keys.Home: position = 0; break;
					default: position = cm.Count - 1; break;
				}
				if(position < 0 || position >= cm.Count || position == cm.Position)
					return true;
				cm.Position = position;
				RefreshSelect();
				if(OnNavigateRow != null)
					OnNavigateRow(this, EventArgs.Empty);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
