// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid): the grid
// view, which shows its columns and the rows of the data source on the GridControl's
// DataGridView, opens the columns' editors in the cells and raises the view's events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>表格视图</summary>
	public class GridView : ColumnView, ISupportInitialize
	{
		private GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
		private GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
		private GridOptionsHint optionsHint = new GridOptionsHint();
		private GridOptionsMenu optionsMenu = new GridOptionsMenu();
		private GridOptionsNavigation optionsNavigation = new GridOptionsNavigation();
		private GridOptionsPrint optionsPrint;
		private GridOptionsSelection optionsSelection = new GridOptionsSelection();
		private GridOptionsView optionsView;
		private GridViewStyles viewStylesInfo;
		private GridSummaryItemCollection groupSummary = new GridSummaryItemCollection();
		private string groupFormat = "";
		private int columnPanelRowHeight = -1;
		private int rowHeight = -1;
		private int footerPanelHeight = -1;
		private int indicatorWidth = -1;
		private DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
		private BorderStyles borderStyle = BorderStyles.Default;
		private RepositoryItemTextEdit defaultEditor = new RepositoryItemTextEdit();
		private DataGridView grid;
		private bool building;
		private string layoutSignature;
		private int lastRowHandle = InvalidRowHandle;
		private GridColumn lastColumn;
		private int modifiedRowHandle = InvalidRowHandle;
		/// <summary>进入新行录入行时表格加上而还没有填写过的行（Mono 的表格进入新行时即提交一行）</summary>
		private ArrayList untouchedNewRows = new ArrayList();
		private bool gridAddingNew;
		// 表格提交单元格编辑值时为真：其间 CellValueChanged 的处理者关闭编辑器不再提交一次
		// (Mono's EndEdit, called again while it commits, commits again without end)
		private bool committingCell;
		private IPrintingSystem printInfoSystem;

		/// <summary>打印时排版的对象</summary>
		protected GridViewPrintInfo fPrintInfo;

		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

		public GridView()
			: this(null)
		{
		}

		/// <summary>
		/// The grid argument is ignored, and the view gets its control only when attached, whereas
		/// DevExpress's constructor ties the view to the given GridControl.
		/// </summary>
		public GridView(GridControl grid)
		{
			optionsPrint = CreateOptionsPrint();
			optionsView = CreateOptionsView();
			viewStylesInfo = new GridViewStyles(this);
			Source.AddingNew += new AddingNewEventHandler(SourceAddingNew);
			Source.ListChanged += new ListChangedEventHandler(SourceListChanged);
			EventHandler changed = new EventHandler(OptionsChanged);
			optionsBehavior.Changed += changed;
			optionsCustomization.Changed += changed;
			optionsHint.Changed += changed;
			optionsMenu.Changed += changed;
			optionsNavigation.Changed += changed;
			optionsPrint.Changed += changed;
			optionsSelection.Changed += changed;
			optionsView.Changed += changed;
		}

		private void OptionsChanged(object sender, EventArgs e)
		{
			LayoutChanged();
		}

		internal virtual GridOptionsPrint CreateOptionsPrint()
		{
			return new GridOptionsPrint();
		}

		internal virtual GridOptionsView CreateOptionsView()
		{
			return new GridOptionsView();
		}

		protected override string ViewName
		{
			get { return "GridView"; }
		}

		#region 选项与样式
		public GridOptionsBehavior OptionsBehavior
		{
			get { return optionsBehavior; }
		}

		public GridOptionsCustomization OptionsCustomization
		{
			get { return optionsCustomization; }
		}

		public GridOptionsHint OptionsHint
		{
			get { return optionsHint; }
		}

		public GridOptionsMenu OptionsMenu
		{
			get { return optionsMenu; }
		}

		public GridOptionsNavigation OptionsNavigation
		{
			get { return optionsNavigation; }
		}

		public GridOptionsPrint OptionsPrint
		{
			get { return optionsPrint; }
		}

		public GridOptionsSelection OptionsSelection
		{
			get { return optionsSelection; }
		}

		public GridOptionsView OptionsView
		{
			get { return optionsView; }
		}

		public GridViewStyles ViewStylesInfo
		{
			get { return viewStylesInfo; }
		}

		public GridSummaryItemCollection GroupSummary
		{
			get { return groupSummary; }
		}

		/// <summary>
		/// Only stored: on screen a group caption is the group column's display text alone, while
		/// DevExpress builds the group row text from this pattern.
		/// </summary>
		public string GroupFormat
		{
			get { return groupFormat; }
			set { groupFormat = value == null ? "" : value; }
		}

		/// <summary>列标题高度；-1 为按字体</summary>
		public int ColumnPanelRowHeight
		{
			get { return columnPanelRowHeight; }
			set
			{
				columnPanelRowHeight = value;
				LayoutChanged();
			}
		}

		/// <summary>行高；-1 为按字体</summary>
		public int RowHeight
		{
			get { return rowHeight; }
			set
			{
				rowHeight = value;
				LayoutChanged();
			}
		}

		public int FooterPanelHeight
		{
			get { return footerPanelHeight; }
			set
			{
				footerPanelHeight = value;
				LayoutChanged();
			}
		}

		public int IndicatorWidth
		{
			get { return indicatorWidth; }
			set
			{
				indicatorWidth = value;
				LayoutChanged();
			}
		}

		/// <summary>
		/// The style is only stored and no drawing reads it, while in DevExpress it chooses whether
		/// the focused cell or the focused row gets the focus frame.
		/// </summary>
		public DrawFocusRectStyle FocusRectStyle
		{
			get { return focusRectStyle; }
			set { focusRectStyle = value; }
		}

		public BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				LayoutChanged();
			}
		}

		internal int HeaderRowHeight
		{
			get { return columnPanelRowHeight > 0 ? columnPanelRowHeight : ViewStylesInfo.HeaderPanel.Font.Height + 8; }
		}

		internal int DataRowHeight
		{
			get { return rowHeight > 0 ? rowHeight : ViewStylesInfo.Row.Font.Height + 7; }
		}
		#endregion

		public void BeginInit()
		{
			BeginUpdate();
		}

		public void EndInit()
		{
			EndUpdate();
		}

		#region 显示
		internal override void Attach(GridControl gridControl)
		{
			base.Attach(gridControl);
			grid = gridControl.Grid;
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(GridCellFormatting);
			grid.CellValueChanged += new DataGridViewCellEventHandler(GridCellValueChanged);
			grid.CurrentCellChanged += new EventHandler(GridCurrentCellChanged);
			grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(GridCellBeginEdit);
			grid.CellValidating += new DataGridViewCellValidatingEventHandler(GridCellValidating);
			grid.CellClick += new DataGridViewCellEventHandler(GridCellClick);
			grid.DataError += new DataGridViewDataErrorEventHandler(GridDataError);
			grid.DefaultValuesNeeded += new DataGridViewRowEventHandler(GridDefaultValuesNeeded);
			grid.SelectionChanged += new EventHandler(GridSelectionChanged);
			grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(GridColumnWidthChanged);
			grid.Scroll += new ScrollEventHandler(GridScroll);
			grid.CellPainting += new DataGridViewCellPaintingEventHandler(GridCellPainting);
			grid.Paint += new PaintEventHandler(GridPaint);
			grid.MouseDown += new MouseEventHandler(GridMouseDown);
			grid.Click += new EventHandler(GridClick);
			grid.DoubleClick += new EventHandler(GridDoubleClick);
			grid.KeyDown += new KeyEventHandler(GridKeyDown);
			layoutSignature = null;
			grid.DataSource = Source;
			LayoutChanged();
		}

		internal override void Detach()
		{
			if (grid != null)
			{
				grid.CellFormatting -= new DataGridViewCellFormattingEventHandler(GridCellFormatting);
				grid.CellValueChanged -= new DataGridViewCellEventHandler(GridCellValueChanged);
				grid.CurrentCellChanged -= new EventHandler(GridCurrentCellChanged);
				grid.CellBeginEdit -= new DataGridViewCellCancelEventHandler(GridCellBeginEdit);
				grid.CellValidating -= new DataGridViewCellValidatingEventHandler(GridCellValidating);
				grid.CellClick -= new DataGridViewCellEventHandler(GridCellClick);
				grid.DataError -= new DataGridViewDataErrorEventHandler(GridDataError);
				grid.DefaultValuesNeeded -= new DataGridViewRowEventHandler(GridDefaultValuesNeeded);
				grid.SelectionChanged -= new EventHandler(GridSelectionChanged);
				grid.ColumnWidthChanged -= new DataGridViewColumnEventHandler(GridColumnWidthChanged);
				grid.Scroll -= new ScrollEventHandler(GridScroll);
				grid.CellPainting -= new DataGridViewCellPaintingEventHandler(GridCellPainting);
				grid.Paint -= new PaintEventHandler(GridPaint);
				grid.MouseDown -= new MouseEventHandler(GridMouseDown);
				grid.Click -= new EventHandler(GridClick);
				grid.DoubleClick -= new EventHandler(GridDoubleClick);
				grid.KeyDown -= new KeyEventHandler(GridKeyDown);
				building = true;
				try
				{
					grid.DataSource = null;
					grid.Columns.Clear();
				}
				finally
				{
					building = false;
				}
				grid = null;
			}
			base.Detach();
		}

		internal DataGridView Grid
		{
			get { return grid; }
		}

		/// <summary>显示的列，按显示次序</summary>
		internal virtual ArrayList GetDisplayColumns()
		{
			ArrayList list = new ArrayList();
			foreach (GridColumn c in Columns)
				if (c.Visible && (optionsView.ShowGroupedColumns || c.GroupIndex < 0))
					list.Add(c);
			ArrayList sorted = new ArrayList();
			for (int i = 0; i < list.Count; i++)
			{
				GridColumn c = (GridColumn)list[i];
				int pos = 0;
				while (pos < sorted.Count && ((GridColumn)sorted[pos]).VisibleIndex <= c.VisibleIndex)
					pos++;
				sorted.Insert(pos, c);
			}
			return sorted;
		}

		/// <summary>列、选项或样式改变后重建表格的列并刷新</summary>
		public override void LayoutChanged()
		{
			if (grid == null || IsUpdating || building)
				return;
			ApplySort();
			ArrayList columns = GetDisplayColumns();
			string signature = LayoutSignature(columns);
			if (signature != layoutSignature)
			{
				BuildColumns(columns);
				layoutSignature = signature;
			}
			ApplyOptions();
			grid.Invalidate();
			GridControl.Footer.Invalidate();
		}

		private string LayoutSignature(ArrayList columns)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(Source.DataSource == null ? "" : Source.DataSource.GetHashCode().ToString()).Append('|').Append(Source.DataMember);
			foreach (GridColumn c in columns)
				sb.Append('|').Append(c.GetHashCode()).Append(',').Append(c.FieldName).Append(',').Append(c.DisplayCaption)
					.Append(',').Append(c.Width).Append(',').Append(c.ReadOnly).Append(',').Append(c.Style == null ? 0 : c.Style.GetHashCode()).Append(',').Append(c.HeaderStyleName);
			return sb.ToString();
		}

		private void BuildColumns(ArrayList columns)
		{
			building = true;
			try
			{
				if (grid.IsCurrentCellInEditMode)
					grid.EndEdit();
				grid.Columns.Clear();
				foreach (GridColumn c in columns)
				{
					DataGridViewColumn dc = new DataGridViewColumn(new GridCell());
					System.ComponentModel.PropertyDescriptor pd = FindProperty(c.FieldName);
					if (pd != null)
					{
						dc.DataPropertyName = pd.Name;
						dc.ValueType = pd.PropertyType;
					}
					dc.Name = c.Name;
					dc.HeaderText = c.DisplayCaption;
					dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, c.Width));
					dc.Width = Math.Max(c.Width, dc.MinimumWidth);
					dc.SortMode = DataGridViewColumnSortMode.NotSortable;
					dc.ReadOnly = c.ReadOnly;
					dc.Tag = c;
					ApplyStyle(dc.DefaultCellStyle, c.Style);
					if (c.Style == null && pd != null && IsNumeric(pd.PropertyType))
						dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					ApplyStyle(dc.HeaderCell.Style, c.HeaderStyle);
					grid.Columns.Add(dc);
				}
			}
			finally
			{
				building = false;
			}
		}

		internal static bool IsNumeric(Type t)
		{
			return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
		}

		internal static void ApplyStyle(DataGridViewCellStyle cs, ViewStyle style)
		{
			if (style == null)
				return;
			if (!style.BackColor.IsEmpty && style.BackColor.A == 255)
				cs.BackColor = style.BackColor;
			if (!style.ForeColor.IsEmpty)
				cs.ForeColor = style.ForeColor;
			if (style.HasFont)
				cs.Font = style.Font;
			cs.WrapMode = style.WordWrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
			switch (style.HAlignment)
			{
				case HorzAlignment.Near:
					cs.Alignment = DataGridViewContentAlignment.MiddleLeft;
					break;
				case HorzAlignment.Center:
					cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
					break;
				case HorzAlignment.Far:
					cs.Alignment = DataGridViewContentAlignment.MiddleRight;
					break;
			}
		}

		/// <summary>把视图的选项用到表格上</summary>
		internal virtual void ApplyOptions()
		{
			building = true;
			try
			{
				grid.ReadOnly = !optionsBehavior.Editable;
				grid.AllowUserToAddRows = optionsView.ShowNewItemRow && optionsBehavior.Editable && Source.AllowNew;
				grid.RowHeadersVisible = optionsView.ShowIndicator;
				if (indicatorWidth > 0)
					grid.RowHeadersWidth = Math.Max(4, indicatorWidth);
				else if (GroupColumn != null)
					grid.RowHeadersWidth = 90;
				grid.MultiSelect = optionsSelection.MultiSelect;
				grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				grid.AutoSizeColumnsMode = optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
				grid.BorderStyle = borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
				ApplyStyle(grid.DefaultCellStyle, GetStyle("Row"));
				ApplyStyle(grid.ColumnHeadersDefaultCellStyle, GetStyle("HeaderPanel"));
				int headerHeight = HeaderPanelHeight;
				grid.ColumnHeadersVisible = headerHeight > 0;
				if (headerHeight > 0)
				{
					grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
					grid.ColumnHeadersHeight = Math.Max(4, headerHeight);
				}
				int h = DataRowHeight;
				if (grid.RowTemplate.Height != h)
				{
					grid.RowTemplate.Height = h;
					// By index: under Mono a row's new height may add to the row list (the new-item
					// row), which an enumerator would not survive.
					for (int i = 0; i < grid.Rows.Count; i++)
						grid.Rows[i].Height = h;
				}
				GridControl.Footer.Visible = optionsView.ShowFooter;
				GridControl.Footer.Height = footerPanelHeight > 0 ? footerPanelHeight : DataRowHeight;
			}
			finally
			{
				building = false;
			}
		}

		/// <summary>列标题区的高度（带区视图加上带区）</summary>
		internal virtual int HeaderPanelHeight
		{
			get { return optionsView.ShowColumnHeaders ? HeaderRowHeight : 0; }
		}

		internal override void OnDataChanged()
		{
			if (GridControl != null)
				GridControl.Footer.Invalidate();
		}

		internal override void OnCellValueSet(int rowHandle)
		{
			if (grid != null)
				grid.Invalidate();
		}

		internal int RowHandleOf(int rowIndex)
		{
			if (rowIndex < 0)
				return InvalidRowHandle;
			return rowIndex < Source.Count ? rowIndex : NewItemRowHandle;
		}

		internal GridColumn ColumnOf(int columnIndex)
		{
			if (grid == null || columnIndex < 0 || columnIndex >= grid.Columns.Count)
				return null;
			return grid.Columns[columnIndex].Tag as GridColumn;
		}

		private int ColumnIndexOf(GridColumn column)
		{
			if (grid == null || column == null)
				return -1;
			foreach (DataGridViewColumn dc in grid.Columns)
				if (dc.Tag == column)
					return dc.Index;
			return -1;
		}

		/// <summary>单元格的编辑器（可由 CustomRowCellEdit 换掉）</summary>
		internal RepositoryItem GetCellEditor(int rowHandle, GridColumn column)
		{
			RepositoryItem item = column.ColumnEdit;
			if (CustomRowCellEdit != null)
			{
				CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, item);
				CustomRowCellEdit(this, e);
				item = e.RepositoryItem;
			}
			return item == null ? defaultEditor : item;
		}

		internal override int GetDisplayFocusedRow()
		{
			if (grid == null || grid.CurrentCell == null)
				return InvalidRowHandle;
			return RowHandleOf(grid.CurrentCell.RowIndex);
		}

		internal override bool SetDisplayFocusedRow(int rowHandle)
		{
			if (grid == null || grid.Columns.Count == 0)
				return false;
			int r = rowHandle == NewItemRowHandle ? grid.NewRowIndex : rowHandle;
			if (r < 0 || r >= grid.Rows.Count)
				return false;
			int c = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : FirstVisibleColumnIndex();
			if (c < 0)
				return false;
			try
			{
				grid.CurrentCell = grid[c, r];
			}
			catch (InvalidOperationException)
			{
			}
			return true;
		}

		private int FirstVisibleColumnIndex()
		{
			foreach (DataGridViewColumn dc in grid.Columns)
				if (dc.Visible)
					return dc.Index;
			return -1;
		}

		internal override GridColumn GetDisplayFocusedColumn()
		{
			if (grid == null || grid.CurrentCell == null)
				return null;
			return ColumnOf(grid.CurrentCell.ColumnIndex);
		}

		internal override bool SetDisplayFocusedColumn(GridColumn column)
		{
			int c = ColumnIndexOf(column);
			if (c < 0 || grid.CurrentCell == null)
				return false;
			try
			{
				grid.CurrentCell = grid[c, grid.CurrentCell.RowIndex];
				return true;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
		}

		public override int[] GetSelectedRows()
		{
			if (grid == null || grid.Rows.Count == 0)
				return base.GetSelectedRows();
			ArrayList rows = new ArrayList();
			foreach (DataGridViewCell cell in grid.SelectedCells)
			{
				int h = RowHandleOf(cell.RowIndex);
				if (!rows.Contains(h))
					rows.Add(h);
			}
			if (rows.Count == 0)
				return base.GetSelectedRows();
			return (int[])rows.ToArray(typeof(int));
		}

		/// <summary>删去末行后，当前行落在上一行（而不是新行录入行）</summary>
		internal override void OnRowDeleted(int rowHandle)
		{
			if (grid != null && grid.CurrentRow != null && grid.CurrentRow.IsNewRow && DataRowCount > 0)
				SetDisplayFocusedRow(Math.Min(rowHandle, DataRowCount - 1));
		}

		internal override void CancelDisplayEdit()
		{
			if (grid != null && grid.IsCurrentCellInEditMode)
				grid.CancelEdit();
		}

		public override void CloseEditor()
		{
			if (grid != null && grid.IsCurrentCellInEditMode && !committingCell)
				grid.EndEdit();
			DropUntouchedNewRows();
		}

		private void SourceAddingNew(object sender, AddingNewEventArgs e)
		{
			gridAddingNew = !addingNewRow;
		}

		private void SourceListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemAdded || !gridAddingNew)
				return;
			gridAddingNew = false;
			if (e.NewIndex >= 0 && e.NewIndex < Source.Count)
				untouchedNewRows.Add(RowOf(Source[e.NewIndex]));
		}

		private static object RowOf(object item)
		{
			DataRowView drv = item as DataRowView;
			return drv != null ? drv.Row : item;
		}

		/// <summary>新行录入行中没有填写过的行不留在数据中</summary>
		private void DropUntouchedNewRows()
		{
			if (untouchedNewRows.Count == 0)
				return;
			object[] rows = untouchedNewRows.ToArray();
			untouchedNewRows.Clear();
			for (int i = Source.Count - 1; i >= 0; i--)
				if (Array.IndexOf(rows, RowOf(Source[i])) >= 0)
				{
					if (grid != null && grid.IsCurrentCellInEditMode)
						grid.CancelEdit();
					Source.RemoveAt(i);
				}
		}

		public override void PostEditor()
		{
			if (grid != null && grid.IsCurrentCellInEditMode && grid.IsCurrentCellDirty && !committingCell)
				grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		public override bool UpdateCurrentRow()
		{
			CloseEditor();
			int h = FocusedRowHandle;
			if (h == modifiedRowHandle && IsDataRowHandle(h))
			{
				if (!CheckRow(h))
					return false;
				modifiedRowHandle = InvalidRowHandle;
			}
			// 未动过的新行录入行（各值仍为列的缺省值）不提交，撤去
			int last = Source.Count - 1;
			if (last >= 0 && last != modifiedRowHandle && IsUntouchedNewRow(last))
				((ICancelAddNew)Source).CancelNew(last);
			Source.EndEdit();
			DropUntouchedNewRows();
			return true;
		}

		private bool IsUntouchedNewRow(int h)
		{
			System.Data.DataRowView drv = IsNewItemRow(h) && IsDataRowHandle(h) ? Source[h] as System.Data.DataRowView : null;
			if (drv == null)
				return false;
			foreach (System.Data.DataColumn c in drv.Row.Table.Columns)
				if (!object.Equals(drv.Row[c], c.DefaultValue))
					return false;
			return true;
		}

		public override void SetColumnError(GridColumn column, string errorText)
		{
			if (grid == null || grid.CurrentRow == null)
				return;
			int c = ColumnIndexOf(column);
			if (c < 0)
				grid.CurrentRow.ErrorText = errorText == null ? "" : errorText;
			else
				grid.CurrentRow.Cells[c].ErrorText = errorText == null ? "" : errorText;
		}

		/// <summary>分组总是展开显示，展开即按分组重排并刷新</summary>
		public void ExpandAllGroups()
		{
			LayoutChanged();
		}

		/// <summary>重算合计并刷新</summary>
		public void UpdateGroupSummary()
		{
			if (grid != null)
			{
				grid.Invalidate();
				GridControl.Footer.Invalidate();
			}
		}

		/// <summary>某一点落在表格的什么地方</summary>
		public GridHitInfo CalcHitInfo(Point pt)
		{
			GridHitInfo info = CreateHitInfo();
			if (grid == null)
				return info;
			DataGridView.HitTestInfo hit = grid.HitTest(pt.X - grid.Left, pt.Y - grid.Top);
			if (hit.RowIndex >= 0)
				info.Set(RowHandleOf(hit.RowIndex), hit.Type == DataGridViewHitTestType.Cell ? ColumnOf(hit.ColumnIndex) : null,
					hit.Type == DataGridViewHitTestType.Cell);
			else if (hit.Type == DataGridViewHitTestType.ColumnHeader)
				info.Set(InvalidRowHandle, ColumnOf(hit.ColumnIndex), false);
			return info;
		}

		internal virtual GridHitInfo CreateHitInfo()
		{
			return new GridHitInfo();
		}

		/// <summary>画合计行</summary>
		internal void PaintFooter(Graphics g, Rectangle bounds)
		{
			if (grid == null)
				return;
			g.Clear(SystemColors.Control);
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.FormatFlags = StringFormatFlags.NoWrap;
			foreach (DataGridViewColumn dc in grid.Columns)
			{
				GridColumn c = dc.Tag as GridColumn;
				if (c == null)
					continue;
				Rectangle r = grid.GetColumnDisplayRectangle(dc.Index, false);
				if (r.Width <= 0)
					continue;
				Rectangle cell = new Rectangle(r.X + grid.Left, bounds.Top + 1, r.Width, bounds.Height - 3);
				string text = c.SummaryText;
				if (text.Length == 0)
					continue;
				sf.Alignment = dc.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? StringAlignment.Far
					: dc.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Near;
				g.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
				Rectangle textRect = Rectangle.Inflate(cell, -2, 0);
				using (Brush b = new SolidBrush(SystemColors.ControlText))
					g.DrawString(text, grid.Font, b, textRect, sf);
			}
			sf.Dispose();
		}

		/// <summary>把显示的列与数据行写入导出目标</summary>
		internal override void Export(DevExpress.XtraExport.ExportHtmlProvider provider, bool exportHeaders)
		{
			CloseEditor();
			ArrayList columns = GetDisplayColumns();
			int[] widths = new int[columns.Count];
			string[] captions = new string[columns.Count];
			StringAlignment[] alignments = new StringAlignment[columns.Count];
			for (int i = 0; i < columns.Count; i++)
			{
				GridColumn c = (GridColumn)columns[i];
				widths[i] = c.Width;
				captions[i] = c.DisplayCaption;
				ViewStyle style = c.Style;
				System.ComponentModel.PropertyDescriptor pd = FindProperty(c.FieldName);
				alignments[i] = style != null ? style.HorzAlignmentToStringAlignment(style.HAlignment)
					: pd != null && IsNumeric(pd.PropertyType) ? StringAlignment.Far : StringAlignment.Near;
			}
			provider.SetColumnWidths(widths);
			if (exportHeaders && optionsView.ShowColumnHeaders)
				provider.AddRow(captions, alignments, true);
			for (int h = 0; h < DataRowCount; h++)
			{
				if (IsNewItemRow(h))
					continue;
				string[] cells = new string[columns.Count];
				for (int i = 0; i < columns.Count; i++)
					cells[i] = GetRowCellDisplayText(h, (GridColumn)columns[i]);
				provider.AddRow(cells, alignments, false);
			}
		}

		/// <summary>带区视图在表头上画带区</summary>
		internal virtual void PaintHeaderExtras(Graphics g)
		{
		}

		/// <summary>列标题单元格只画在表头的最下一行（上面留给带区）</summary>
		internal virtual int ColumnHeaderTopOffset
		{
			get { return 0; }
		}
		#endregion

		#region 表格事件
		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			GridColumn column = ColumnOf(e.ColumnIndex);
			if (column == null)
				return;
			int h = RowHandleOf(e.RowIndex);
			string text = "";
			if (h != NewItemRowHandle)
			{
				RepositoryItem item = GetCellEditor(h, column);
				text = item == defaultEditor || (item.GetType() == typeof(RepositoryItemTextEdit) && column.DisplayFormat.FormatType != FormatType.None)
					? column.DisplayFormat.GetDisplayText(e.Value) : item.GetDisplayText(e.Value);
			}
			// CustomDrawCell is raised here while the cell is formatted, and only its DisplayText
			// is used, unlike DevExpress, which raises it when painting and lets the handler draw
			// the cell itself.
			if (CustomDrawCell != null)
			{
				RowCellCustomDrawEventArgs a = new RowCellCustomDrawEventArgs(h, column, text);
				CustomDrawCell(this, a);
				text = a.DisplayText;
			}
			e.Value = text;
			e.FormattingApplied = true;
			for (int i = 0; i < FormatConditions.Count; i++)
			{
				StyleFormatCondition cond = FormatConditions[i];
				if ((cond.ApplyToRow || cond.Column == column) && h != NewItemRowHandle && cond.Match(this, h))
				{
					ViewStyle style = GetStyle(cond.StyleName);
					if (style != null)
					{
						if (!style.BackColor.IsEmpty && style.BackColor.A == 255)
							e.CellStyle.BackColor = style.BackColor;
						if (!style.ForeColor.IsEmpty)
							e.CellStyle.ForeColor = style.ForeColor;
					}
				}
			}
		}

		private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (building || e.RowIndex < 0)
				return;
			GridColumn column = ColumnOf(e.ColumnIndex);
			if (column == null)
				return;
			int h = RowHandleOf(e.RowIndex);
			modifiedRowHandle = h;
			if (IsDataRowHandle(h))
				untouchedNewRows.Remove(RowOf(Source[h]));
			committingCell = true;
			try
			{
				RaiseCellValueChanged(h, column, GetRowCellValue(h, column));
			}
			finally
			{
				committingCell = false;
			}
			GridControl.Footer.Invalidate();
		}

		private void GridCurrentCellChanged(object sender, EventArgs e)
		{
			if (building || grid == null)
				return;
			int h = grid.CurrentCell == null ? InvalidRowHandle : RowHandleOf(grid.CurrentCell.RowIndex);
			GridColumn column = grid.CurrentCell == null ? null : ColumnOf(grid.CurrentCell.ColumnIndex);
			if (h != lastRowHandle)
			{
				int old = lastRowHandle;
				lastRowHandle = h;
				RaiseFocusedRowChanged(old, h);
			}
			if (column != lastColumn && column != null)
			{
				GridColumn old = lastColumn;
				lastColumn = column;
				RaiseFocusedColumnChanged(old, column);
			}
		}

		/// <summary>当前行改过时，先校验；无效则不离开（提示由 CheckRow 给出）</summary>
		internal bool CanLeaveRow(int rowIndex)
		{
			if (building)
				return true;
			int h = RowHandleOf(rowIndex);
			if (h != modifiedRowHandle || !IsDataRowHandle(h))
				return true;
			if (grid.IsCurrentCellInEditMode && !grid.EndEdit())
				return false;
			if (!CheckRow(h))
				return false;
			modifiedRowHandle = InvalidRowHandle;
			return true;
		}

		/// <summary>
		/// 用户进入新行录入行：the row is added here as AddNewRow does (InitNewRow, committed),
		/// left to the drop of untouched rows if nothing is typed into it. Mono's own path
		/// (OnUserAddedRow) added two rows on one click, whose typed text was lost.
		/// </summary>
		internal bool AddRowOnEnteringNewItemRow()
		{
			if (building || !HasEditableColumn() || !UpdateCurrentRow() || !Source.AllowNew)
				return false;
			object item = Source.AddNew();
			int h = Source.IndexOf(item);
			RaiseInitNewRow(h);
			((ICancelAddNew)Source).EndNew(h);
			IEditableObject editable = item as IEditableObject;
			if (editable != null)
				editable.EndEdit();
			// Mono's DataView tells of the committed row as added a second time, and its grid shows it twice
			if (grid != null && grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0) != Source.Count)
				Source.ResetBindings(false);
			return true;
		}

		/// <summary>有可以录入的列（列都只读时新行录入行不加行）</summary>
		private bool HasEditableColumn()
		{
			foreach (DataGridViewColumn dc in grid.Columns)
			{
				GridColumn column = dc.Tag as GridColumn;
				if (dc.Visible && column != null && !column.ReadOnly)
					return true;
			}
			return false;
		}

		private void GridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			GridColumn column = ColumnOf(e.ColumnIndex);
			if (column == null || column.ReadOnly || !optionsBehavior.Editable)
			{
				e.Cancel = true;
				return;
			}
			if (GetCellEditor(RowHandleOf(e.RowIndex), column).EditorType == null || !RaiseShowingEditor())
				e.Cancel = true;
			else if (e.RowIndex == grid.NewRowIndex && grid.AllowUserToAddRows && !AddRowOnEnteringNewItemRow())
				e.Cancel = true;
		}

		private void GridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (building || grid == null || !grid.IsCurrentCellInEditMode)
				return;
			BaseEdit editor = grid.EditingControl as BaseEdit;
			if (editor == null)
				return;
			if (!editor.Item.IsValidText(editor.Text))
			{
				editor.ErrorText = "输入的内容不合格式";
				e.Cancel = true;
				return;
			}
			CancelEventArgs ce = new CancelEventArgs();
			editor.Item.RaiseValidating(editor, ce);
			if (ce.Cancel)
				e.Cancel = true;
			else
			{
				editor.Item.RaiseLeave(editor, EventArgs.Empty);
				if (grid.CurrentCell != null)
					grid.CurrentCell.ErrorText = "";
			}
		}

		private void GridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			GridColumn column = ColumnOf(e.ColumnIndex);
			if (column == null)
				return;
			RepositoryItemHyperLinkEdit link = GetCellEditor(RowHandleOf(e.RowIndex), column) as RepositoryItemHyperLinkEdit;
			if (link != null)
			{
				link.RaiseClick(this);
				return;
			}
			if (grid.CurrentCell != null && grid.CurrentCell.RowIndex == e.RowIndex && grid.CurrentCell.ColumnIndex == e.ColumnIndex
				&& !grid.IsCurrentCellInEditMode && !grid.ReadOnly && !grid.CurrentCell.ReadOnly)
				grid.BeginEdit(false);
		}

		private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			if ((e.Context & (DataGridViewDataErrorContexts.Parsing | DataGridViewDataErrorContexts.Commit)) != 0 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				grid[e.ColumnIndex, e.RowIndex].ErrorText = "输入的值无效";
				e.Cancel = true;
			}
		}

		private void GridDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			if (IsDataRowHandle(e.Row.Index))
				RaiseInitNewRow(e.Row.Index);
		}

		private void GridSelectionChanged(object sender, EventArgs e)
		{
			if (!building)
				RaiseSelectionChanged();
		}

		private void GridColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (building)
				return;
			GridColumn column = e.Column.Tag as GridColumn;
			if (column != null && column.Width != e.Column.Width)
			{
				building = true;
				try
				{
					column.Width = e.Column.Width;
				}
				finally
				{
					building = false;
				}
				layoutSignature = LayoutSignature(GetDisplayColumns());
			}
			GridControl.Footer.Invalidate();
			grid.Invalidate();
		}

		private void GridScroll(object sender, ScrollEventArgs e)
		{
			GridControl.Footer.Invalidate();
			grid.Invalidate();
		}

		private void GridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex < 0 && e.RowIndex >= 0 && CustomDrawRowIndicator != null)
				CustomDrawRowIndicator(this, new RowIndicatorCustomDrawEventArgs(RowHandleOf(e.RowIndex), e.Graphics, e.CellBounds));
			string groupCaption = e.ColumnIndex < 0 && e.RowIndex >= 0 && GroupColumn != null ? GetGroupCaption(RowHandleOf(e.RowIndex)) : null;
			if (groupCaption != null)
			{
				// 分组行画在组的第一行的行头上：组值（分组列的显示文字）
				ViewStyle style = GetStyle("GroupRow");
				using (Brush b = new SolidBrush(style != null && !style.BackColor.IsEmpty ? style.BackColor : SystemColors.Control))
					e.Graphics.FillRectangle(b, e.CellBounds);
				TextRenderer.DrawText(e.Graphics, groupCaption, e.CellStyle.Font, e.CellBounds, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				e.Handled = true;
			}
			int offset = ColumnHeaderTopOffset;
			if (e.RowIndex == -1 && e.ColumnIndex >= 0 && offset > 0)
			{
				// 列标题画在带区下面
				e.PaintBackground(e.CellBounds, false);
				Rectangle r = new Rectangle(e.CellBounds.X, e.CellBounds.Y + offset, e.CellBounds.Width, e.CellBounds.Height - offset);
				if (r.Height > 0)
				{
					TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
					TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, r, e.CellStyle.ForeColor, flags);
				}
				e.Handled = true;
			}
		}

		private void GridPaint(object sender, PaintEventArgs e)
		{
			PaintHeaderExtras(e.Graphics);
		}

		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			RaiseMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta));
		}

		private void GridClick(object sender, EventArgs e)
		{
			RaiseClick(e);
		}

		private void GridDoubleClick(object sender, EventArgs e)
		{
			RaiseDoubleClick(e);
		}

		private void GridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && MoveNextColumnOnEnter())
				e.Handled = true;
		}

		/// <summary>EnterMoveNextColumn 时回车移到下一列（行末时按 AutoMoveRowFocus 到下一行）</summary>
		internal bool MoveNextColumnOnEnter()
		{
			if (!optionsNavigation.EnterMoveNextColumn || grid == null || grid.CurrentCell == null)
				return false;
			if (grid.IsCurrentCellInEditMode && !grid.EndEdit())
				return true;
			int c = grid.CurrentCell.ColumnIndex + 1;
			int r = grid.CurrentCell.RowIndex;
			if (c >= grid.Columns.Count)
			{
				c = 0;
				if (optionsNavigation.AutoMoveRowFocus)
					r = Math.Min(r + 1, grid.Rows.Count - 1);
			}
			try
			{
				grid.CurrentCell = grid[c, r];
			}
			catch (InvalidOperationException)
			{
			}
			return true;
		}
		#endregion

		#region 打印
		/// <summary>建立打印排版对象</summary>
		protected virtual void CreatePrintInfo(IPrintingSystem ps, IBrickGraphics graph)
		{
			fPrintInfo = new GridViewPrintInfo(new PrintInfoArgs(this, ps, graph, 0, 0));
		}

		/// <summary>打印一个区域：DetailHeader 为表头，Detail 为数据行，DetailFooter 为合计</summary>
		internal void CreatePrintArea(IPrintingSystem ps, string areaName, IBrickGraphics graph)
		{
			if (fPrintInfo == null || printInfoSystem != ps || areaName == "DetailHeader")
			{
				CloseEditor();
				CreatePrintInfo(ps, graph);
				printInfoSystem = ps;
			}
			switch (areaName)
			{
				case "DetailHeader":
					fPrintInfo.PrintHeader(graph);
					break;
				case "Detail":
					fPrintInfo.PrintRows(graph);
					break;
				case "DetailFooter":
					fPrintInfo.PrintFooter(graph);
					break;
			}
		}
		#endregion
	}

	public enum DrawFocusRectStyle { CellFocus, RowFocus }

	/// <summary>视图选项的基类：改了选项即通知视图重排</summary>
	public class ViewOptions
	{
		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class GridOptionsBehavior : ViewOptions
	{
		private bool editable = true;

		public bool Editable
		{
			get { return editable; }
			set
			{
				editable = value;
				OnChanged();
			}
		}
	}

	/// <summary>
	/// These flags only cause a relayout in this stub, since it offers no user filtering or
	/// grouping and its columns are NotSortable, whereas in DevExpress they allow or forbid those
	/// actions.
	/// </summary>
	public class GridOptionsCustomization : ViewOptions
	{
		private bool allowFilter = true;
		private bool allowGroup = true;
		private bool allowSort = true;

		public bool AllowFilter
		{
			get { return allowFilter; }
			set
			{
				allowFilter = value;
				OnChanged();
			}
		}

		public bool AllowGroup
		{
			get { return allowGroup; }
			set
			{
				allowGroup = value;
				OnChanged();
			}
		}

		public bool AllowSort
		{
			get { return allowSort; }
			set
			{
				allowSort = value;
				OnChanged();
			}
		}
	}

	/// <summary>
	/// Only stored, because no column header hints are shown here, unlike DevExpress, which shows a
	/// hint for header text that does not fit.
	/// </summary>
	public class GridOptionsHint : ViewOptions
	{
		private bool showColumnHeaderHints = true;

		public bool ShowColumnHeaderHints
		{
			get { return showColumnHeaderHints; }
			set
			{
				showColumnHeaderHints = value;
				OnChanged();
			}
		}
	}

	/// <summary>
	/// These flags only cause a relayout, because none of these menus exists in this stub, unlike
	/// DevExpress, where they turn the column, footer and group panel menus on or off.
	/// </summary>
	public class GridOptionsMenu : ViewOptions
	{
		private bool enableColumnMenu = true;
		private bool enableFooterMenu = true;
		private bool enableGroupPanelMenu = true;

		public bool EnableColumnMenu
		{
			get { return enableColumnMenu; }
			set
			{
				enableColumnMenu = value;
				OnChanged();
			}
		}

		public bool EnableFooterMenu
		{
			get { return enableFooterMenu; }
			set
			{
				enableFooterMenu = value;
				OnChanged();
			}
		}

		public bool EnableGroupPanelMenu
		{
			get { return enableGroupPanelMenu; }
			set
			{
				enableGroupPanelMenu = value;
				OnChanged();
			}
		}
	}

	/// <summary>回车移到下一列；到行末时是否移到下一行</summary>
	public class GridOptionsNavigation : ViewOptions
	{
		private bool autoMoveRowFocus = true;
		private bool enterMoveNextColumn;

		public bool AutoMoveRowFocus
		{
			get { return autoMoveRowFocus; }
			set
			{
				autoMoveRowFocus = value;
				OnChanged();
			}
		}

		public bool EnterMoveNextColumn
		{
			get { return enterMoveNextColumn; }
			set
			{
				enterMoveNextColumn = value;
				OnChanged();
			}
		}
	}

	/// <summary>打印哪些部分</summary>
	public class GridOptionsPrint : ViewOptions
	{
		private bool printFooter = true;
		private bool printGroupFooter = true;
		private bool printHeader = true;
		private bool usePrintStyles;

		public bool PrintFooter
		{
			get { return printFooter; }
			set
			{
				printFooter = value;
				OnChanged();
			}
		}

		public bool PrintGroupFooter
		{
			get { return printGroupFooter; }
			set
			{
				printGroupFooter = value;
				OnChanged();
			}
		}

		public bool PrintHeader
		{
			get { return printHeader; }
			set
			{
				printHeader = value;
				OnChanged();
			}
		}

		public bool UsePrintStyles
		{
			get { return usePrintStyles; }
			set
			{
				usePrintStyles = value;
				OnChanged();
			}
		}
	}

	public class GridOptionsSelection : ViewOptions
	{
		private bool multiSelect;

		public bool MultiSelect
		{
			get { return multiSelect; }
			set
			{
				multiSelect = value;
				OnChanged();
			}
		}
	}

	/// <summary>显示哪些部分</summary>
	public class GridOptionsView : ViewOptions
	{
		private bool columnAutoWidth = true;
		private bool showColumnHeaders = true;
		/// <summary>
		/// No detail buttons, filter panel or group panel are drawn in this stub, so these three
		/// options only cause a relayout, while in DevExpress they show or hide those parts.
		/// </summary>
		private bool showDetailButtons = true;
		private bool showFilterPanel = true;
		private bool showFooter;
		private bool showGroupPanel = true;
		private bool showGroupedColumns;
		private bool showIndicator = true;
		private bool showNewItemRow;

		public bool ColumnAutoWidth
		{
			get { return columnAutoWidth; }
			set
			{
				columnAutoWidth = value;
				OnChanged();
			}
		}

		public bool ShowColumnHeaders
		{
			get { return showColumnHeaders; }
			set
			{
				showColumnHeaders = value;
				OnChanged();
			}
		}

		public bool ShowDetailButtons
		{
			get { return showDetailButtons; }
			set
			{
				showDetailButtons = value;
				OnChanged();
			}
		}

		public bool ShowFilterPanel
		{
			get { return showFilterPanel; }
			set
			{
				showFilterPanel = value;
				OnChanged();
			}
		}

		public bool ShowFooter
		{
			get { return showFooter; }
			set
			{
				showFooter = value;
				OnChanged();
			}
		}

		public bool ShowGroupPanel
		{
			get { return showGroupPanel; }
			set
			{
				showGroupPanel = value;
				OnChanged();
			}
		}

		public bool ShowGroupedColumns
		{
			get { return showGroupedColumns; }
			set
			{
				showGroupedColumns = value;
				OnChanged();
			}
		}

		public bool ShowIndicator
		{
			get { return showIndicator; }
			set
			{
				showIndicator = value;
				OnChanged();
			}
		}

		public bool ShowNewItemRow
		{
			get { return showNewItemRow; }
			set
			{
				showNewItemRow = value;
				OnChanged();
			}
		}
	}

	/// <summary>视图的命名样式：数据行与列标题</summary>
	public class GridViewStyles
	{
		private GridView view;

		internal GridViewStyles(GridView view)
		{
			this.view = view;
		}

		public ViewStyle Row
		{
			get { return Get("Row"); }
		}

		public ViewStyle HeaderPanel
		{
			get { return Get("HeaderPanel"); }
		}

		private ViewStyle Get(string name)
		{
			ViewStyle style = view.GetStyle(name);
			if (style != null)
				return style;
			style = new ViewStyle();
			if (view.GridControl != null)
				style.Font = view.GridControl.Font;
			return style;
		}
	}

	/// <summary>为某一单元格换编辑器</summary>
	public class CustomRowCellEditEventArgs : EventArgs
	{
		private int rowHandle;
		private GridColumn column;
		private RepositoryItem repositoryItem;

		internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
		{
			this.rowHandle = rowHandle;
			this.column = column;
			this.repositoryItem = repositoryItem;
		}

		public int RowHandle
		{
			get { return rowHandle; }
		}

		public GridColumn Column
		{
			get { return column; }
		}

		public RepositoryItem RepositoryItem
		{
			get { return repositoryItem; }
			set { repositoryItem = value; }
		}
	}

	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	/// <summary>画行指示器（行首）时</summary>
	public class RowIndicatorCustomDrawEventArgs : EventArgs
	{
		/// <summary>
		/// The handle, graphics and bounds are stored but not exposed, so a handler can neither
		/// read them nor draw the indicator and mark it handled, as DevExpress's event arguments
		/// allow.
		/// </summary>
		private int rowHandle;
		private Graphics graphics;
		private Rectangle bounds;

		internal RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds)
		{
			this.rowHandle = rowHandle;
			this.graphics = graphics;
			this.bounds = bounds;
		}
	}

	public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

	/// <summary>分组行的样式</summary>
	public class GroupLevelStyleEventArgs : EventArgs
	{
	}

	/// <summary>
	/// 表格的单元格：编辑时用单元格的编辑器（BaseEdit），提交时由编辑器的值换成数据列的类型。
	/// </summary>
	internal class GridCell : DataGridViewTextBoxCell
	{
		private GridView View
		{
			get
			{
				GridControl gc = DataGridView == null ? null : DataGridView.Parent as GridControl;
				return gc == null ? null : gc.MainView as GridView;
			}
		}

		private RepositoryItem Editor
		{
			get
			{
				GridView view = View;
				if (view == null || RowIndex < 0)
					return null;
				GridColumn column = view.ColumnOf(ColumnIndex);
				return column == null ? null : view.GetCellEditor(view.RowHandleOf(RowIndex), column);
			}
		}

		public override Type EditType
		{
			get
			{
				RepositoryItem item = Editor;
				Type t = item == null ? null : item.EditorType;
				return t == null ? base.EditType : t;
			}
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			BaseEdit editor = DataGridView.EditingControl as BaseEdit;
			if (editor == null)
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				return;
			}
			RepositoryItem item = Editor;
			editor.BeginGridEdit(DataGridView, item == null ? new RepositoryItemTextEdit() : item, GetValue(rowIndex));
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			BaseEdit editor = DataGridView == null ? null : DataGridView.EditingControl as BaseEdit;
			if (editor == null)
				return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
			Type type = ValueType == null ? typeof(object) : ValueType;
			object value = editor.Item.ConvertValue(editor.CommitValue, type);
			if (value == null)
				return type == typeof(string) ? (object)"" : cellStyle.DataSourceNullValue;
			return value;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>点击处的信息</summary>
	public class GridHitInfo
	{
		/// <summary>
		/// The row handle is kept but not public here, so callers see only InRow, InRowCell and
		/// Column, while DevExpress's GridHitInfo also exposes RowHandle.
		/// </summary>
		private int rowHandle = int.MinValue;
		private DevExpress.XtraGrid.Columns.GridColumn column;
		private bool inRowCell;

		internal void Set(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column, bool inRowCell)
		{
			this.rowHandle = rowHandle;
			this.column = column;
			this.inRowCell = inRowCell;
		}

		public DevExpress.XtraGrid.Columns.GridColumn Column
		{
			get { return column; }
		}

		public bool InRowCell
		{
			get { return inRowCell; }
		}

		public bool InRow
		{
			get { return rowHandle != int.MinValue; }
		}
	}
}
