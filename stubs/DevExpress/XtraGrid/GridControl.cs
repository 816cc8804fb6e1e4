// Stand-in for DevExpress (DevExpress.XtraGrid): the grid control,
// which shows the rows of its DataSource through its MainView on a Windows Forms DataGridView,
// with a footer line for the column summaries.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>表格控件：数据源、主视图、编辑器仓库与命名样式</summary>
	public class GridControl : Control, ISupportInitialize
	{
		private DataGridView grid;
		private GridFooter footer;
		private object dataSource;
		private string dataMember = "";
		private BaseView mainView;
		private RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		private ViewStyleCollection styles = new ViewStyleCollection();
		private ControlNavigator embeddedNavigator = new ControlNavigator();
		private UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		private InfoCollection availableViews = new InfoCollection();
		private int initializing;

		public GridControl()
		{
			// The rows appear on a Windows Forms DataGridView that fills the control, with a
			// separate footer control docked below it. In DevExpress, GridControl draws its views
			// itself.
			grid = new GridDataGridView(this);
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.BackgroundColor = SystemColors.Window;
			footer = new GridFooter(this);
			footer.Dock = DockStyle.Bottom;
			footer.Visible = false;
			Controls.Add(grid);
			Controls.Add(footer);
			grid.Click += new EventHandler(GridClick);
			grid.DoubleClick += new EventHandler(GridDoubleClick);
			grid.MouseDown += new MouseEventHandler(GridMouseDown);
			grid.GotFocus += new EventHandler(GridGotFocus);
			styles.Changed += new EventHandler(StylesChanged);
			RegisterAvailableViews();
			MainView = CreateDefaultView();
		}

		internal DataGridView Grid
		{
			get { return grid; }
		}

		internal Control Footer
		{
			get { return footer; }
		}

		/// <summary>数据源：DataTable、DataView、DataSet（配 DataMember）或列表</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Rebind();
			}
		}

		public string DataMember
		{
			get { return dataMember; }
			set
			{
				dataMember = value == null ? "" : value;
				Rebind();
			}
		}

		/// <summary>显示数据的主视图</summary>
		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				if (mainView == value)
					return;
				if (mainView != null)
					mainView.Detach();
				mainView = value;
				if (mainView != null)
				{
					mainView.Attach(this);
					Rebind();
				}
			}
		}

		public RepositoryItemCollection RepositoryItems
		{
			get { return repositoryItems; }
		}

		public ViewStyleCollection Styles
		{
			get { return styles; }
		}

		public ControlNavigator EmbeddedNavigator
		{
			get { return embeddedNavigator; }
		}

		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}

		protected InfoCollection AvailableViews
		{
			get { return availableViews; }
		}

		/// <summary>登记可按名字建立的视图</summary>
		protected virtual void RegisterAvailableViews()
		{
			// Only the plain and banded grid views are registered in this stub. DevExpress also
			// registers other view kinds, such as CardView and AdvBandedGridView, so asking
			// CreateView for one of those gives null here.
			availableViews.Add(new GridInfoRegistrator());
			availableViews.Add(new BandedGridInfoRegistrator());
		}

		protected virtual BaseView CreateDefaultView()
		{
			return CreateView("GridView");
		}

		/// <summary>按登记的名字建立视图</summary>
		public BaseView CreateView(string name)
		{
			GridInfoRegistrator registrator = availableViews[name];
			return registrator == null ? null : registrator.CreateView(this);
		}

		/// <summary>重新读取数据源并刷新显示</summary>
		public void RefreshDataSource()
		{
			ColumnView view = mainView as ColumnView;
			if (view != null)
				view.RefreshData();
		}

		public void BeginInit()
		{
			initializing++;
		}

		public void EndInit()
		{
			if (initializing > 0)
				initializing--;
			if (initializing == 0)
				Rebind();
		}

		private void Rebind()
		{
			if (initializing > 0)
				return;
			// A DataSet still in its designer initialisation holds its tables only from its
			// EndInit on: bind once it is initialised.
			ISupportInitializeNotification notification = dataSource as ISupportInitializeNotification;
			if (notification != null && !notification.IsInitialized)
			{
				notification.Initialized -= DataSourceInitialized;
				notification.Initialized += DataSourceInitialized;
				return;
			}
			ColumnView view = mainView as ColumnView;
			if (view != null)
				view.Bind(dataSource, dataMember);
		}

		private void DataSourceInitialized(object sender, EventArgs e)
		{
			((ISupportInitializeNotification)sender).Initialized -= DataSourceInitialized;
			Rebind();
		}

		// 表格上的点击与焦点作为本控件的事件
		private void GridClick(object sender, EventArgs e)
		{
			OnClick(e);
		}

		private void GridDoubleClick(object sender, EventArgs e)
		{
			OnDoubleClick(e);
		}

		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta));
		}

		private void GridGotFocus(object sender, EventArgs e)
		{
			OnGotFocus(e);
		}

		private void StylesChanged(object sender, EventArgs e)
		{
			if (initializing == 0 && mainView != null)
				mainView.LayoutChanged();
		}

		/// <summary>显示数据的 DataGridView：离开无效的行时不移开，回车可移到下一列</summary>
		private class GridDataGridView : DataGridView
		{
			private GridControl owner;
			private bool keyMoving;
			private bool userEntering;

			public GridDataGridView(GridControl owner)
			{
				this.owner = owner;
			}

			protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
			{
				GridView view = owner.mainView as GridView;
				if (view != null && CurrentCell != null && rowIndex >= 0 && rowIndex != CurrentCell.RowIndex && !view.CanLeaveRow(CurrentCell.RowIndex))
					return false;
				userEntering = throughMouseClick;
				if (view != null && throughMouseClick && rowIndex >= 0 && rowIndex == NewRowIndex && AllowUserToAddRows)
				{
					if (view.AddRowOnEnteringNewItemRow())
						rowIndex = Math.Min(rowIndex, NewRowIndex - 1);
					else
						userEntering = false; // the view added none: Mono adds none either
				}
				return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
			}

			/// <summary>
			/// Mono starts a row (AddNew) whenever the current cell comes onto the new-item row, also
			/// when it puts it there by itself (an empty or refilled list); a DevExpress grid adds one
			/// only for the user, so other entries start none (typing in the line adds it, GridView).
			/// </summary>
			protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
			{
				if (userEntering || !(owner.mainView is GridView))
					base.OnUserAddedRow(e);
			}

			/// <summary>
			/// 在新行录入行上键入：先如点击时那样加行并移到该行，再由键开始编辑（Mono 在开始编辑中途
			/// 加行，会拿着已不在表格中的单元格继续而出错）。
			/// </summary>
			protected override bool ProcessKeyEventArgs(ref Message m)
			{
				GridView view = owner.mainView as GridView;
				if (m.Msg == 0x0100 && view != null && CurrentCell != null && CurrentCell.RowIndex == NewRowIndex && AllowUserToAddRows
					&& !IsCurrentCellInEditMode && CurrentCell.KeyEntersEditMode(new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys)))
				{
					int column = CurrentCell.ColumnIndex, row = NewRowIndex;
					if (!view.AddRowOnEnteringNewItemRow())
						return true;
					CurrentCell = this[column, Math.Min(row, NewRowIndex - 1)];
				}
				return base.ProcessKeyEventArgs(ref m);
			}

			protected override bool ProcessDataGridViewKey(KeyEventArgs e)
			{
				keyMoving = true;
				try
				{
					return base.ProcessDataGridViewKey(e);
				}
				finally
				{
					keyMoving = false;
				}
			}

			protected override bool ProcessDialogKey(Keys keyData)
			{
				GridView view = owner.mainView as GridView;
				if ((keyData & Keys.KeyCode) == Keys.Enter && (keyData & Keys.Modifiers) == 0 && view != null && view.MoveNextColumnOnEnter())
					return true;
				return base.ProcessDialogKey(keyData);
			}
		}

		/// <summary>表格下方的合计行</summary>
		private class GridFooter : Control
		{
			private GridControl owner;

			public GridFooter(GridControl owner)
			{
				this.owner = owner;
				Height = 22;
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				GridView view = owner.mainView as GridView;
				if (view != null)
					view.PaintFooter(e.Graphics, ClientRectangle);
			}
		}
	}

	/// <summary>内嵌导航条（只保留名字）</summary>
	public class ControlNavigator
	{
		/// <summary>
		/// The embedded navigator keeps only its name in this stub. In DevExpress it is a working
		/// navigator with its own buttons.
		/// </summary>
		private string name = "";

		public string Name
		{
			get { return name; }
			set { name = value == null ? "" : value; }
		}
	}

	/// <summary>合计项：类型、字段、显示格式</summary>
	public class GridSummaryItem
	{
		private SummaryItemType summaryType = SummaryItemType.None;
		private string fieldName = "";
		private string displayFormat = "";
		private GridColumn column;

		public GridSummaryItem()
		{
		}

		internal GridSummaryItem(GridColumn column)
		{
			this.column = column;
		}

		public SummaryItemType SummaryType
		{
			get { return summaryType; }
			set { summaryType = value; }
		}

		public string FieldName
		{
			get { return fieldName; }
			set { fieldName = value == null ? "" : value; }
		}

		public string DisplayFormat
		{
			get { return displayFormat; }
			set { displayFormat = value == null ? "" : value; }
		}

		internal GridColumn Column
		{
			get { return column; }
			set { column = value; }
		}

		/// <summary>按 SummaryType 对视图中的数据行算出的值；None 与 Custom 为 null</summary>
		public object SummaryValue
		{
			get
			{
				ColumnView view = column == null ? null : column.View;
				if (view == null)
					return null;
				string summaryField = fieldName.Length > 0 ? fieldName : column.FieldName;
				return view.CalcSummary(summaryType, summaryField);
			}
		}

		/// <summary>按 DisplayFormat 排出的文字</summary>
		internal string GetText()
		{
			if (summaryType == SummaryItemType.None)
				return "";
			string format = displayFormat.Length > 0 ? displayFormat : "{0}";
			object value = SummaryValue;
			try
			{
				return string.Format(format, value);
			}
			catch (FormatException)
			{
				return format;
			}
		}
	}

	/// <summary>分组合计项</summary>
	public class GridGroupSummaryItem : GridSummaryItem
	{
		public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
		{
			SummaryType = summaryType;
			FieldName = fieldName;
			DisplayFormat = displayFormat;
			Column = showInGroupColumnFooter;
		}
	}

	public class GridSummaryItemCollection : CollectionBase
	{
		public void AddRange(GridSummaryItem[] items)
		{
			foreach (GridSummaryItem item in items)
				List.Add(item);
		}
	}

	/// <summary>
	/// This stub defines only Equal. DevExpress also defines conditions such as NotEqual, Between,
	/// Greater and Less.
	/// </summary>
	public enum FormatConditionEnum { Equal }

	/// <summary>条件样式：某列的值满足条件时，单元格（或整行）用指定样式</summary>
	public class StyleFormatCondition
	{
		private FormatConditionEnum condition;
		private object tag;
		private string styleName;
		private bool applyToRow;
		private object value2;
		private GridColumn column;
		private object value1;

		public StyleFormatCondition(FormatConditionEnum condition, object tag, string styleName, bool applyToRow, object value2, GridColumn column, object value1)
		{
			this.condition = condition;
			this.tag = tag;
			this.styleName = styleName;
			this.applyToRow = applyToRow;
			this.value2 = value2;
			this.column = column;
			this.value1 = value1;
		}

		internal string StyleName
		{
			get { return styleName; }
		}

		internal bool ApplyToRow
		{
			get { return applyToRow; }
		}

		internal GridColumn Column
		{
			get { return column; }
		}

		/// <summary>这一行满足条件吗</summary>
		internal bool Match(ColumnView view, int rowHandle)
		{
			if (column == null)
				return false;
			object v = view.GetRowCellValue(rowHandle, column);
			bool equal = v != null && !(v is DBNull) && value1 != null
				&& (v.Equals(value1) || Convert.ToString(v) == Convert.ToString(value1));
			// Only Equal is tested, and value2 and tag are stored but never read. In DevExpress,
			// Value2 serves range conditions such as Between.
			return condition == FormatConditionEnum.Equal && equal;
		}
	}

	public class StyleFormatConditionCollection : CollectionBase
	{
		public void AddRange(StyleFormatCondition[] conditions)
		{
			foreach (StyleFormatCondition c in conditions)
				List.Add(c);
		}

		internal StyleFormatCondition this[int index]
		{
			get { return (StyleFormatCondition)List[index]; }
		}
	}

	/// <summary>
	/// These event arguments carry nothing in this stub. In DevExpress they report the change
	/// Action and the ControllerRow.
	/// </summary>
	public class SelectionChangedEventArgs : EventArgs
	{
	}

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
