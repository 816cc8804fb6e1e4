// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base): the views
// of a grid and the data calls they serve (row handles, cell values, new and deleted rows) on
// the rows of the grid's data source.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>视图的基类</summary>
	public class BaseView : Component
	{
		private GridControl gridControl;
		private string name = "";
		private int updateCount;

		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseDown;

		public string Name
		{
			get { return name; }
			set { name = value == null ? "" : value; }
		}

		internal GridControl GridControl
		{
			get { return gridControl; }
		}

		protected virtual string ViewName
		{
			get { return "BaseView"; }
		}

		internal virtual void Attach(GridControl grid)
		{
			gridControl = grid;
		}

		internal virtual void Detach()
		{
			gridControl = null;
		}

		internal bool IsUpdating
		{
			get { return updateCount > 0; }
		}

		/// <summary>批量修改开始：其间不重绘</summary>
		public void BeginUpdate()
		{
			updateCount++;
		}

		public void EndUpdate()
		{
			if (updateCount > 0)
				updateCount--;
			if (updateCount == 0)
				LayoutChanged();
		}

		/// <summary>列、样式等改变后重建显示</summary>
		public virtual void LayoutChanged()
		{
		}

		/// <summary>把视图导出到 provider 的链接</summary>
		public IExportLink CreateExportLink(IExportProvider provider)
		{
			// Only an ExportHtmlProvider is kept, so any other provider gives a link whose
			// ExportTo writes nothing in this stub, unlike DevExpress, which exports a view
			// through its other providers too.
			return new ViewExportLink(this, provider as ExportHtmlProvider);
		}

		/// <summary>把显示的列与数据行写入导出目标</summary>
		internal virtual void Export(ExportHtmlProvider provider, bool exportHeaders)
		{
		}

		private class ViewExportLink : IExportLink
		{
			private BaseView view;
			private ExportHtmlProvider provider;

			internal ViewExportLink(BaseView view, ExportHtmlProvider provider)
			{
				this.view = view;
				this.provider = provider;
			}

			public void ExportTo(bool exportHeaders)
			{
				if (provider != null)
					view.Export(provider, exportHeaders);
			}
		}

		internal void RaiseClick(EventArgs e)
		{
			if (Click != null)
				Click(this, e);
		}

		internal void RaiseDoubleClick(EventArgs e)
		{
			if (DoubleClick != null)
				DoubleClick(this, e);
		}

		internal void RaiseMouseDown(MouseEventArgs e)
		{
			if (MouseDown != null)
				MouseDown(this, e);
		}
	}

	/// <summary>
	/// 按列显示数据的视图。行号（row handle）：数据行为 0 起的序号（按排序后的顺序），
	/// 新行录入行为 NewItemRowHandle，分组行为 -1、-2……
	/// </summary>
	public class ColumnView : BaseView
	{
		internal const int InvalidRowHandle = int.MinValue;
		internal const int NewItemRowHandle = int.MinValue + 1;

		private GridColumnCollection columns;
		private BindingSource source = new BindingSource();
		private StyleFormatConditionCollection formatConditions = new StyleFormatConditionCollection();
		private int focusedRowHandle = InvalidRowHandle;
		private GridColumn focusedColumn;

		public event CellValueChangedEventHandler CellValueChanged;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event InitNewRowEventHandler InitNewRow;
		public event ValidateRowEventHandler ValidateRow;
		public event InvalidRowExceptionEventHandler InvalidRowException;
		public event CancelEventHandler ShowingEditor;
		public event SelectionChangedEventHandler SelectionChanged;

		public ColumnView()
		{
			columns = CreateColumnCollection();
			source.ListChanged += new ListChangedEventHandler(SourceListChanged);
		}

		internal virtual GridColumnCollection CreateColumnCollection()
		{
			return new GridColumnCollection(this);
		}

		public GridColumnCollection Columns
		{
			get { return columns; }
		}

		public StyleFormatConditionCollection FormatConditions
		{
			get { return formatConditions; }
		}

		/// <summary>AddNewRow 正在加行（不是表格的新行录入行加的）</summary>
		internal bool addingNewRow;

		/// <summary>正在引发 InitNewRow</summary>
		private bool initializingNewRow;

		internal BindingSource Source
		{
			get { return source; }
		}

		internal IList List
		{
			get { return source.List; }
		}

		#region 数据源
		/// <summary>绑定数据源（DataSet 时按 DataMember 取表）</summary>
		internal void Bind(object dataSource, string dataMember)
		{
			try
			{
				source.DataMember = "";
				// A table of a DataSet is bound directly, the list changing once.
				DataSet dataSet = dataSource as DataSet;
				if (dataSet != null && dataMember != null && dataSet.Tables.Contains(dataMember))
					source.DataSource = dataSet.Tables[dataMember];
				else
				{
					source.DataSource = dataSource;
					source.DataMember = dataMember;
				}
			}
			catch (ArgumentException)
			{
				source.DataSource = null;
			}
			ApplySort();
			LayoutChanged();
		}

		/// <summary>重新读数据源</summary>
		internal void RefreshData()
		{
			source.ResetBindings(false);
			LayoutChanged();
		}

		/// <summary>分组列与排序列决定行的次序</summary>
		internal void ApplySort()
		{
			// In this stub rows are ordered only through the binding source, so a list that cannot
			// sort keeps its own order, unlike DevExpress, which sorts the rows itself.
			if (!source.SupportsSorting)
				return;
			ArrayList keys = new ArrayList();
			ArrayList sorted = new ArrayList();
			foreach (GridColumn c in columns)
				if (c.GroupIndex >= 0 || (c.SortIndex >= 0 && c.SortOrder != ColumnSortOrder.None))
					sorted.Add(c);
			sorted.Sort(new SortComparer());
			foreach (GridColumn c in sorted)
				if (FindProperty(c.FieldName) != null)
					keys.Add(FindProperty(c.FieldName).Name + " ASC");
			string sort = string.Join(",", (string[])keys.ToArray(typeof(string)));
			if ((source.Sort == null ? "" : source.Sort) != sort)
				source.Sort = sort.Length == 0 ? null : sort;
		}

		private class SortComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				GridColumn a = (GridColumn)x, b = (GridColumn)y;
				int ga = a.GroupIndex < 0 ? int.MaxValue : a.GroupIndex, gb = b.GroupIndex < 0 ? int.MaxValue : b.GroupIndex;
				if (ga != gb)
					return ga.CompareTo(gb);
				return a.SortIndex.CompareTo(b.SortIndex);
			}
		}

		private void SourceListChanged(object sender, ListChangedEventArgs e)
		{
			OnDataChanged();
		}

		internal virtual void OnDataChanged()
		{
		}

		internal PropertyDescriptor FindProperty(string fieldName)
		{
			if (fieldName == null || fieldName.Length == 0 || source.DataSource == null)
				return null;
			PropertyDescriptorCollection pds = source.GetItemProperties(null);
			return pds == null ? null : pds.Find(fieldName, true);
		}

		internal bool IsDataRowHandle(int rowHandle)
		{
			return rowHandle >= 0 && rowHandle < source.Count;
		}
		#endregion

		#region 行
		/// <summary>数据行数（含正在录入而未提交的新行）</summary>
		public int DataRowCount
		{
			get { return source.Count; }
		}

		/// <summary>可见行数：数据行加分组行；引发 InitNewRow 时加上容纳新行的新行录入行</summary>
		public int RowCount
		{
			get { return source.Count + GroupCount + (initializingNewRow ? 1 : 0); }
		}

		public bool IsNewItemRow(int rowHandle)
		{
			// Here a data row whose DataRowView is still new also counts as the new item row,
			// whereas in DevExpress only NewItemRowHandle does.
			if (rowHandle == NewItemRowHandle)
				return true;
			if (!IsDataRowHandle(rowHandle))
				return false;
			DataRowView drv = source[rowHandle] as DataRowView;
			return drv != null && drv.IsNew;
		}

		public bool IsValidRowHandle(int rowHandle)
		{
			return IsDataRowHandle(rowHandle) || rowHandle == NewItemRowHandle || IsFilledGroupRow(rowHandle);
		}

		/// <summary>数据行对应的 DataRow；其他行为 null</summary>
		public DataRow GetDataRow(int rowHandle)
		{
			if (!IsDataRowHandle(rowHandle))
				return null;
			object item = source[rowHandle];
			DataRowView drv = item as DataRowView;
			return drv != null ? drv.Row : item as DataRow;
		}

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			if (column == null)
				return null;
			if (IsGroupRow(rowHandle))
			{
				GridColumn groupColumn = GroupColumn;
				return groupColumn == column && IsFilledGroupRow(rowHandle) ? groupValues[-rowHandle - 1] : null;
			}
			if (!IsDataRowHandle(rowHandle))
				return null;
			PropertyDescriptor pd = FindProperty(column.FieldName);
			return pd == null ? null : pd.GetValue(source[rowHandle]);
		}

		/// <summary>写入单元格的值，并引发 CellValueChanged</summary>
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			if (column == null || !IsDataRowHandle(rowHandle))
				return;
			PropertyDescriptor pd = FindProperty(column.FieldName);
			if (pd == null || pd.IsReadOnly)
				return;
			object item = source[rowHandle];
			object v = value;
			if (v == null && item is DataRowView)
				v = DBNull.Value;
			else if (v != null && !(v is DBNull) && !pd.PropertyType.IsInstanceOfType(v) && pd.PropertyType != typeof(object))
			{
				try
				{
					object c = RepositoryItem.ConvertTo(v, pd.PropertyType, null);
					v = c == null ? (item is DataRowView ? (object)DBNull.Value : null) : c;
				}
				catch (FormatException)
				{
				}
			}
			pd.SetValue(item, v);
			OnCellValueSet(rowHandle);
			RaiseCellValueChanged(rowHandle, column, value);
		}

		internal virtual void OnCellValueSet(int rowHandle)
		{
		}

		/// <summary>单元格显示的文字（编辑器的显示值或列的显示格式）</summary>
		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			if (column == null)
				return "";
			return GetDisplayText(column, GetRowCellValue(rowHandle, column));
		}

		internal string GetDisplayText(GridColumn column, object value)
		{
			RepositoryItem edit = column.ColumnEdit;
			if (edit != null && !(edit.GetType() == typeof(RepositoryItemTextEdit) && column.DisplayFormat.FormatType != FormatType.None))
				return edit.GetDisplayText(value);
			return column.DisplayFormat.GetDisplayText(value);
		}

		/// <summary>当前行</summary>
		public int FocusedRowHandle
		{
			get
			{
				int h = GetDisplayFocusedRow();
				if (h != InvalidRowHandle)
					return h;
				if (IsValidRowHandle(focusedRowHandle))
					return focusedRowHandle;
				return source.Count > 0 ? 0 : InvalidRowHandle;
			}
			set
			{
				int old = FocusedRowHandle;
				focusedRowHandle = value;
				if (!SetDisplayFocusedRow(value) && old != value)
					RaiseFocusedRowChanged(old, value);
			}
		}

		/// <summary>当前列</summary>
		public GridColumn FocusedColumn
		{
			get
			{
				GridColumn c = GetDisplayFocusedColumn();
				return c != null ? c : focusedColumn;
			}
			set
			{
				GridColumn old = FocusedColumn;
				focusedColumn = value;
				if (!SetDisplayFocusedColumn(value) && old != value)
					RaiseFocusedColumnChanged(old, value);
			}
		}

		internal virtual int GetDisplayFocusedRow()
		{
			return InvalidRowHandle;
		}

		internal virtual bool SetDisplayFocusedRow(int rowHandle)
		{
			return false;
		}

		internal virtual GridColumn GetDisplayFocusedColumn()
		{
			return null;
		}

		internal virtual bool SetDisplayFocusedColumn(GridColumn column)
		{
			return false;
		}

		/// <summary>选中的行；没有显示时为当前行</summary>
		public virtual int[] GetSelectedRows()
		{
			int h = FocusedRowHandle;
			return IsValidRowHandle(h) ? new int[] { h } : new int[0];
		}

		/// <summary>在末尾加一个新行（引发 InitNewRow 后提交），并使它成为当前行</summary>
		public void AddNewRow()
		{
			if (!UpdateCurrentRow())
				return;
			if (!source.AllowNew)
				return;
			addingNewRow = true;
			object item;
			try
			{
				item = source.AddNew();
			}
			finally
			{
				addingNewRow = false;
			}
			int h = source.IndexOf(item);
			RaiseInitNewRow(h);
			((ICancelAddNew)source).EndNew(h);
			// The added row is committed right after InitNewRow in this stub, whereas in
			// DevExpress it stays a new, uncommitted row until it is updated or left.
			IEditableObject editable = item as IEditableObject;
			if (editable != null)
				editable.EndEdit();
			h = IndexOfItem(item);
			FocusedRowHandle = h;
		}

		private int IndexOfItem(object item)
		{
			int h = source.IndexOf(item);
			DataRowView drv = item as DataRowView;
			if (h < 0 && drv != null)
			{
				for (int i = 0; i < source.Count; i++)
				{
					DataRowView other = source[i] as DataRowView;
					if (other != null && other.Row == drv.Row)
						return i;
				}
			}
			return h < 0 ? source.Count - 1 : h;
		}

		/// <summary>删除一个数据行（DataTable 中的行随之删除）</summary>
		public void DeleteRow(int rowHandle)
		{
			if (IsDataRowHandle(rowHandle))
			{
				CancelDisplayEdit();
				source.RemoveAt(rowHandle);
				OnRowDeleted(rowHandle);
			}
			else if (rowHandle == NewItemRowHandle)
				CancelDisplayEdit();
		}

		internal virtual void CancelDisplayEdit()
		{
		}

		internal virtual void OnRowDeleted(int rowHandle)
		{
		}

		/// <summary>把编辑器中的值写入单元格并关闭编辑器</summary>
		public virtual void CloseEditor()
		{
		}

		/// <summary>把编辑器中的值写入单元格，编辑器保持打开</summary>
		public virtual void PostEditor()
		{
		}

		/// <summary>校验并提交当前行</summary>
		public virtual bool UpdateCurrentRow()
		{
			CloseEditor();
			int h = FocusedRowHandle;
			if (IsDataRowHandle(h) && !CheckRow(h))
				return false;
			source.EndEdit();
			return true;
		}

		/// <summary>引发 ValidateRow；行无效时引发 InvalidRowException 并提示</summary>
		internal bool CheckRow(int rowHandle)
		{
			ValidateRowEventArgs e = new ValidateRowEventArgs(rowHandle, source.Current);
			if (ValidateRow != null)
				ValidateRow(this, e);
			if (e.Valid)
				return true;
			InvalidRowExceptionEventArgs ie = new InvalidRowExceptionEventArgs(e.ErrorText, rowHandle);
			if (InvalidRowException != null)
				InvalidRowException(this, ie);
			// The message box here always shows, with an OK button only, unlike DevExpress, where
			// the InvalidRowException handler picks through ExceptionMode whether it shows, and
			// the message asks whether to correct the value.
			MessageBox.Show(GridControl, ie.ErrorText, ie.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>给当前行的某列（或整行）标上错误</summary>
		public virtual void SetColumnError(GridColumn column, string errorText)
		{
		}

		internal int VisibleColumnCount
		{
			get
			{
				int n = 0;
				foreach (GridColumn c in columns)
					if (c.Visible)
						n++;
				return n;
			}
		}

		/// <summary>表格样式表中的命名样式</summary>
		internal ViewStyle GetStyle(string name)
		{
			if (GridControl == null || name == null || name.Length == 0)
				return null;
			return GridControl.Styles[name];
		}
		#endregion

		#region 分组
		private ArrayList groupValues = new ArrayList();
		private ArrayList groupStarts = new ArrayList();
		private ArrayList groupCounts = new ArrayList();

		/// <summary>第一分组列；没有分组为 null</summary>
		internal GridColumn GroupColumn
		{
			get
			{
				// Only the column with the lowest GroupIndex forms groups here, and further
				// grouped columns just sort, while DevExpress nests a group level for each grouped
				// column.
				GridColumn result = null;
				foreach (GridColumn c in columns)
					if (c.GroupIndex >= 0 && (result == null || c.GroupIndex < result.GroupIndex))
						result = c;
				return result;
			}
		}

		/// <summary>
		/// 按分组列把（已排序的）行分成连续的组。组的行号 -1、-2……按组值的中文排序（拼音序，
		/// 即 GB2312 的次序）给出：Mono 的 zh-CN 排序只按字符编码，与调用方按拼音次序数的组号不合。
		/// </summary>
		private void BuildGroups()
		{
			groupValues.Clear();
			groupStarts.Clear();
			groupCounts.Clear();
			GridColumn g = GroupColumn;
			if (g == null)
				return;
			PropertyDescriptor pd = FindProperty(g.FieldName);
			if (pd == null)
				return;
			object last = null;
			for (int i = 0; i < source.Count; i++)
			{
				object v = pd.GetValue(source[i]);
				if (i == 0 || !object.Equals(v, last))
				{
					groupValues.Add(v);
					groupStarts.Add(i);
					groupCounts.Add(0);
				}
				groupCounts[groupCounts.Count - 1] = (int)groupCounts[groupCounts.Count - 1] + 1;
				last = v;
			}
			object[] keys = new object[groupValues.Count];
			int[] order = new int[groupValues.Count];
			for (int i = 0; i < keys.Length; i++)
			{
				keys[i] = ChineseSortKey(groupValues[i]);
				order[i] = i;
			}
			Array.Sort(keys, order, new ChineseSortKeyComparer());
			ArrayList values = new ArrayList(), starts = new ArrayList(), counts = new ArrayList();
			foreach (int i in order)
			{
				values.Add(groupValues[i]);
				starts.Add(groupStarts[i]);
				counts.Add(groupCounts[i]);
			}
			groupValues = values;
			groupStarts = starts;
			groupCounts = counts;
		}

		private static Encoding gb2312;

		/// <summary>文字组值按 GB2312 字节排序（一级汉字按拼音），空值在前</summary>
		private static object ChineseSortKey(object v)
		{
			if (v == null || v is DBNull)
				return new byte[0];
			string s = v as string;
			if (s == null)
				return v;
			if (gb2312 == null)
				gb2312 = Encoding.GetEncoding(936);
			return gb2312.GetBytes(s);
		}

		private class ChineseSortKeyComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				byte[] a = x as byte[], b = y as byte[];
				if (a == null || b == null)
					return a != null ? -1 : b != null ? 1 : Comparer.Default.Compare(x, y);
				for (int i = 0; i < a.Length && i < b.Length; i++)
					if (a[i] != b[i])
						return a[i].CompareTo(b[i]);
				return a.Length.CompareTo(b.Length);
			}
		}

		private int GroupCount
		{
			get
			{
				BuildGroups();
				return groupValues.Count;
			}
		}

		/// <summary>
		/// 分组行的行号为负数（-1、-2……）。分组时每个这样的行号都算分组行，也是还没有行的组：
		/// 调用方在空表上按组号逐组加第一行（AddNewRow(-1)、(-2)……）。
		/// </summary>
		public bool IsGroupRow(int rowHandle)
		{
			return rowHandle < 0 && rowHandle > NewItemRowHandle && GroupColumn != null;
		}

		private bool IsFilledGroupRow(int rowHandle)
		{
			if (!IsGroupRow(rowHandle))
				return false;
			BuildGroups();
			return -rowHandle - 1 < groupValues.Count;
		}

		/// <summary>组内行数</summary>
		public int GetChildRowCount(int rowHandle)
		{
			return IsFilledGroupRow(rowHandle) ? (int)groupCounts[-rowHandle - 1] : 0;
		}

		/// <summary>组内第 index 行的行号</summary>
		public int GetChildRowHandle(int rowHandle, int index)
		{
			if (index < 0 || index >= GetChildRowCount(rowHandle))
				return InvalidRowHandle;
			return (int)groupStarts[-rowHandle - 1] + index;
		}

		/// <summary>数据行所在组的行号</summary>
		public int GetParentRowHandle(int rowHandle)
		{
			if (!IsDataRowHandle(rowHandle))
				return InvalidRowHandle;
			BuildGroups();
			for (int g = 0; g < groupStarts.Count; g++)
				if ((int)groupStarts[g] <= rowHandle && rowHandle < (int)groupStarts[g] + (int)groupCounts[g])
					return -g - 1;
			return InvalidRowHandle;
		}

		/// <summary>数据行是它那一组的第一行时，组的显示文字（否则 null）</summary>
		internal string GetGroupCaption(int rowHandle)
		{
			int g = GetParentRowHandle(rowHandle);
			if (g == InvalidRowHandle || GetChildRowHandle(g, 0) != rowHandle)
				return null;
			return GetDisplayText(GroupColumn, groupValues[-g - 1]);
		}
		#endregion

		#region 合计
		/// <summary>按合计类型算出字段在数据行上的值</summary>
		internal object CalcSummary(SummaryItemType type, string fieldName)
		{
			if (type == SummaryItemType.None || type == SummaryItemType.Custom)
				return null;
			int count = 0;
			decimal sum = 0m;
			PropertyDescriptor pd = FindProperty(fieldName);
			for (int i = 0; i < source.Count; i++)
			{
				if (IsNewItemRow(i))
					continue;
				if (type == SummaryItemType.Count)
				{
					count++;
					continue;
				}
				if (pd == null)
					continue;
				object v = pd.GetValue(source[i]);
				if (v == null || v is DBNull)
					continue;
				decimal d;
				if (!decimal.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
					continue;
				count++;
				sum += d;
			}
			// Only Count and Sum are computed in this stub, and Min, Max, Average and the other
			// types give null, unlike DevExpress, which computes them.
			switch (type)
			{
				case SummaryItemType.Count:
					return count;
				case SummaryItemType.Sum:
					return sum;
			}
			return null;
		}
		#endregion

		#region 事件
		internal void RaiseCellValueChanged(int rowHandle, GridColumn column, object value)
		{
			if (CellValueChanged != null)
				CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
		}

		internal void RaiseFocusedRowChanged(int prevHandle, int handle)
		{
			if (FocusedRowChanged != null)
				FocusedRowChanged(this, new FocusedRowChangedEventArgs(prevHandle, handle));
		}

		internal void RaiseFocusedColumnChanged(GridColumn prev, GridColumn column)
		{
			if (FocusedColumnChanged != null)
				FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(prev, column));
		}

		internal void RaiseInitNewRow(int rowHandle)
		{
			if (InitNewRow == null)
				return;
			initializingNewRow = true;
			try
			{
				InitNewRow(this, new InitNewRowEventArgs(rowHandle));
			}
			finally
			{
				initializingNewRow = false;
			}
		}

		internal bool RaiseShowingEditor()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (ShowingEditor != null)
				ShowingEditor(this, e);
			return !e.Cancel;
		}

		internal void RaiseSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, new SelectionChangedEventArgs());
		}
		#endregion
	}

	public class CellValueChangedEventArgs : EventArgs
	{
		private int rowHandle;
		private GridColumn column;
		private object value;

		internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
		{
			this.rowHandle = rowHandle;
			this.column = column;
			this.value = value;
		}

		public int RowHandle
		{
			get { return rowHandle; }
		}

		public GridColumn Column
		{
			get { return column; }
		}

		public object Value
		{
			get { return value; }
		}
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class FocusedRowChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The previous handle is stored but not exposed, while DevExpress offers it as
		/// PrevFocusedRowHandle.
		/// </summary>
		private int prevFocusedRowHandle;
		private int focusedRowHandle;

		internal FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			this.prevFocusedRowHandle = prevFocusedRowHandle;
			this.focusedRowHandle = focusedRowHandle;
		}

		public int FocusedRowHandle
		{
			get { return focusedRowHandle; }
		}
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class FocusedColumnChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The previous column is stored but not exposed, while DevExpress offers it as
		/// PrevFocusedColumn.
		/// </summary>
		private GridColumn prevFocusedColumn;
		private GridColumn focusedColumn;

		internal FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
		{
			this.prevFocusedColumn = prevFocusedColumn;
			this.focusedColumn = focusedColumn;
		}

		public GridColumn FocusedColumn
		{
			get { return focusedColumn; }
		}
	}

	public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

	/// <summary>行校验：处理方把 Valid 设为 false 表示该行无效</summary>
	public class ValidateRowEventArgs : EventArgs
	{
		private int rowHandle;
		/// <summary>
		/// The row is stored but not exposed to handlers, unlike DevExpress, whose ValidateRow
		/// arguments give it as Row.
		/// </summary>
		private object row;
		private bool valid = true;
		private string errorText = "";

		internal ValidateRowEventArgs(int rowHandle, object row)
		{
			this.rowHandle = rowHandle;
			this.row = row;
		}

		public int RowHandle
		{
			get { return rowHandle; }
		}

		public bool Valid
		{
			get { return valid; }
			set { valid = value; }
		}

		/// <summary>
		/// Handlers cannot set the error text here, as DevExpress allows, so it stays empty and the
		/// message falls back to the default text unless an InvalidRowException handler sets one.
		/// </summary>
		internal string ErrorText
		{
			get { return errorText; }
		}
	}

	public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

	/// <summary>行无效时的提示：标题与文字</summary>
	public class InvalidRowExceptionEventArgs : EventArgs
	{
		private string errorText;
		private string windowCaption = "错误";
		private int rowHandle;

		internal InvalidRowExceptionEventArgs(string errorText, int rowHandle)
		{
			this.errorText = errorText == null || errorText.Length == 0 ? "行中的数据无效。" : errorText;
			this.rowHandle = rowHandle;
		}

		public string ErrorText
		{
			get { return errorText; }
			set { errorText = value; }
		}

		public string WindowCaption
		{
			get { return windowCaption; }
			set { windowCaption = value; }
		}
	}

	public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

	/// <summary>单元格显示前：处理方可改 DisplayText</summary>
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		private int rowHandle;
		private GridColumn column;
		private string displayText;

		internal RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, string displayText)
		{
			this.rowHandle = rowHandle;
			this.column = column;
			this.displayText = displayText;
		}

		public int RowHandle
		{
			get { return rowHandle; }
		}

		public GridColumn Column
		{
			get { return column; }
		}

		public string DisplayText
		{
			get { return displayText; }
			set { displayText = value; }
		}
	}

	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
