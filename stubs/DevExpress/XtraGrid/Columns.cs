// Stand-in for DevExpress (DevExpress.XtraGrid.Columns): a grid column
// bound to a field of the data source by FieldName.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	/// <summary>
	/// 列的选项。ReadOnly 与 NonEditable 使列只读，其余只保存其值。
	/// 位的取值与调用方在设计器代码中写下的数字一致（例如 32 为只读）。
	/// </summary>
	[Flags]
	public enum ColumnOptions
	{
		CanResized = 1,
		CanMoved = 2,
		CanSorted = 4,
		CanFocused = 8,
		CanGrouped = 16,
		ReadOnly = 32,
		CanFiltered = 64,
		ShowCaption = 128,
		Printable = 256,
		ShowInCustomizationForm = 512,
		AllowEdit = 1024,
		AllowSize = 2048,
		CanExpandGroupByClick = 4096,
		CanFilter = 8192,
		CanIncrementalSearch = 16384,
		CanShowCaption = 32768,
		CanShowEditor = 65536,
		CanShowModuleMenu = 131072,
		Editable = 262144,
		Fixed = 524288,
		NonColumn = 1048576,
		NonEditable = 2097152,
		ShowInGroupColumnChooser = 4194304
	}

	/// <summary>表格的一列</summary>
	public class GridColumn : Component
	{
		private string caption = "";
		private string fieldName = "";
		private string name = "";
		private int width = 75;
		private int minWidth = 10;
		private int visibleIndex = -1;
		private int groupIndex = -1;
		private int sortIndex = -1;
		private ColumnSortOrder sortOrder = ColumnSortOrder.None;
		private ColumnOptions options = ColumnOptions.CanFocused | ColumnOptions.CanMoved | ColumnOptions.CanResized | ColumnOptions.CanSorted | ColumnOptions.ShowCaption | ColumnOptions.Printable;
		private RepositoryItem columnEdit;
		private FormatInfo displayFormat = new FormatInfo();
		private string styleName = "";
		private string headerStyleName = "";
		private ViewStyle style;
		private StringAlignment imageAlignment = StringAlignment.Near;
		private GridSummaryItem summaryItem;
		private ColumnView view;

		public GridColumn()
		{
			summaryItem = new GridSummaryItem(this);
		}

		public string Caption
		{
			get { return caption; }
			set
			{
				caption = value == null ? "" : value;
				Changed();
			}
		}

		/// <summary>绑定的数据字段</summary>
		public string FieldName
		{
			get { return fieldName; }
			set
			{
				fieldName = value == null ? "" : value;
				Changed();
			}
		}

		public string Name
		{
			get { return name; }
			set { name = value == null ? "" : value; }
		}

		public int Width
		{
			get { return width; }
			set
			{
				width = Math.Max(value, minWidth);
				Changed();
			}
		}

		public int MinWidth
		{
			get { return minWidth; }
			set { minWidth = value; }
		}

		/// <summary>在可见列中的位置；-1 为隐藏</summary>
		public virtual int VisibleIndex
		{
			get { return visibleIndex; }
			set
			{
				visibleIndex = value < 0 ? -1 : value;
				Changed();
			}
		}

		public virtual bool Visible
		{
			get { return VisibleIndex >= 0; }
			set
			{
				if (value == Visible)
					return;
				VisibleIndex = value ? (view == null ? 0 : view.VisibleColumnCount) : -1;
			}
		}

		/// <summary>可见时为列宽，隐藏时为 0</summary>
		public int VisibleWidth
		{
			get { return Visible ? width : 0; }
		}

		public int GroupIndex
		{
			get { return groupIndex; }
			set
			{
				groupIndex = value;
				Changed();
			}
		}

		public int SortIndex
		{
			get { return sortIndex; }
			set
			{
				sortIndex = value;
				Changed();
			}
		}

		public ColumnSortOrder SortOrder
		{
			get { return sortOrder; }
			set
			{
				sortOrder = value;
				Changed();
			}
		}

		public ColumnOptions Options
		{
			get { return options; }
			set
			{
				options = value;
				Changed();
			}
		}

		/// <summary>单元格的编辑器</summary>
		public RepositoryItem ColumnEdit
		{
			get { return columnEdit; }
			set
			{
				columnEdit = value;
				Changed();
			}
		}

		public string ColumnEditName
		{
			get { return columnEdit == null ? "" : columnEdit.Name; }
		}

		public FormatInfo DisplayFormat
		{
			get { return displayFormat; }
		}

		public string StyleName
		{
			get { return styleName; }
			set
			{
				styleName = value == null ? "" : value;
				Changed();
			}
		}

		public string HeaderStyleName
		{
			get { return headerStyleName; }
			set
			{
				headerStyleName = value == null ? "" : value;
				Changed();
			}
		}

		/// <summary>单元格样式：直接给定的，或按 StyleName 在表格的样式表中取；没有则为 null</summary>
		public ViewStyle Style
		{
			get
			{
				if (style != null)
					return style;
				return view == null ? null : view.GetStyle(styleName);
			}
			set
			{
				style = value;
				Changed();
			}
		}

		public ViewStyle HeaderStyle
		{
			get { return view == null ? null : view.GetStyle(headerStyleName); }
		}

		public StringAlignment ImageAlignment
		{
			get { return imageAlignment; }
			set { imageAlignment = value; }
		}

		public GridSummaryItem SummaryItem
		{
			get { return summaryItem; }
		}

		public string SummaryText
		{
			get { return summaryItem.GetText(); }
		}

		public ColumnView View
		{
			get { return view; }
		}

		internal void SetView(ColumnView view)
		{
			this.view = view;
		}

		internal bool ReadOnly
		{
			get { return (options & (ColumnOptions.ReadOnly | ColumnOptions.NonEditable)) != 0; }
		}

		internal string DisplayCaption
		{
			get { return caption.Length > 0 ? caption : fieldName; }
		}

		internal void Changed()
		{
			if (view != null)
				view.LayoutChanged();
		}
	}

	/// <summary>视图的列</summary>
	public class GridColumnCollection : CollectionBase
	{
		private ColumnView view;

		internal GridColumnCollection(ColumnView view)
		{
			this.view = view;
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn c in columns)
				Add(c);
		}

		public void Add(GridColumn column)
		{
			if (!List.Contains(column))
				List.Add(column);
		}

		public GridColumn this[int index]
		{
			get { return (GridColumn)List[index]; }
		}

		/// <summary>按列的 Name 取列；没有则为 null</summary>
		public GridColumn ColumnByName(string columnName)
		{
			foreach (GridColumn c in List)
				if (c.Name == columnName)
					return c;
			return null;
		}

		/// <summary>按字段名取列；没有则为 null</summary>
		public GridColumn this[string fieldName]
		{
			get
			{
				foreach (GridColumn c in List)
					if (c.FieldName == fieldName)
						return c;
				foreach (GridColumn c in List)
					if (string.Compare(c.FieldName, fieldName, true) == 0)
						return c;
				return null;
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (view == null)
				return;
			((GridColumn)value).SetView(view);
			view.LayoutChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (view == null)
				return;
			((GridColumn)value).SetView(null);
			view.LayoutChanged();
		}
	}
}
