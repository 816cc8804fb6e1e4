// Stand-in for DevExpress (DevExpress.XtraGrid.Views.BandedGrid): the
// banded grid view, whose columns sit under a tree of bands drawn above the column headers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	/// <summary>带区表格视图</summary>
	public class BandedGridView : GridView
	{
		private GridBandCollection bands;
		private int bandPanelRowHeight = -1;

		public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;

		public BandedGridView()
			: this(null)
		{
		}

		public BandedGridView(GridControl grid)
			: base(grid)
		{
			bands = new GridBandCollection(this, null);
		}

		internal override GridColumnCollection CreateColumnCollection()
		{
			return new BandedGridColumnCollection(this, null);
		}

		internal override GridOptionsView CreateOptionsView()
		{
			return new BandedGridOptionsView();
		}

		internal override GridOptionsPrint CreateOptionsPrint()
		{
			return new BandedGridOptionsPrint();
		}

		protected override string ViewName
		{
			get { return "BandedGridView"; }
		}

		public GridBandCollection Bands
		{
			get { return bands; }
		}

		public new BandedGridColumnCollection Columns
		{
			get { return (BandedGridColumnCollection)base.Columns; }
		}

		public new BandedGridOptionsView OptionsView
		{
			get { return (BandedGridOptionsView)base.OptionsView; }
		}

		public new BandedGridOptionsPrint OptionsPrint
		{
			get { return (BandedGridOptionsPrint)base.OptionsPrint; }
		}

		/// <summary>带区每行的高度；-1 为按字体</summary>
		public int BandPanelRowHeight
		{
			get { return bandPanelRowHeight; }
			set
			{
				bandPanelRowHeight = value;
				LayoutChanged();
			}
		}

		internal int BandRowHeight
		{
			get { return bandPanelRowHeight > 0 ? bandPanelRowHeight : HeaderRowHeight; }
		}

		public new BandedGridHitInfo CalcHitInfo(Point pt)
		{
			return (BandedGridHitInfo)base.CalcHitInfo(pt);
		}

		internal override GridHitInfo CreateHitInfo()
		{
			return new BandedGridHitInfo();
		}

		/// <summary>按带区次序排出的可见列</summary>
		internal override ArrayList GetDisplayColumns()
		{
			ArrayList list = new ArrayList();
			foreach (GridBand band in bands)
				band.CollectColumns(list);
			return list;
		}

		/// <summary>所有带区（先父后子）</summary>
		internal ArrayList AllBands()
		{
			ArrayList list = new ArrayList();
			foreach (GridBand band in bands)
				band.CollectBands(list);
			return list;
		}

		/// <summary>带区占的行数：各叶带区到根的 RowCount 之和的最大值</summary>
		internal int BandPanelRows
		{
			get
			{
				int rows = 0;
				foreach (GridBand band in AllBands())
					if (!band.HasChildren)
						rows = Math.Max(rows, band.RowsAbove + band.RowCount);
				return rows;
			}
		}

		internal int BandPanelHeight
		{
			get { return OptionsView.ShowBands ? BandPanelRows * BandRowHeight : 0; }
		}

		internal override int HeaderPanelHeight
		{
			get { return BandPanelHeight + base.HeaderPanelHeight; }
		}

		internal override int ColumnHeaderTopOffset
		{
			get { return BandPanelHeight; }
		}

		/// <summary>带区在表格中的位置（跨其下各列）；不可见为空</summary>
		internal Rectangle GetBandBounds(GridBand band, int top)
		{
			DataGridView grid = Grid;
			int left = int.MaxValue, right = int.MinValue;
			ArrayList columns = new ArrayList();
			band.CollectColumns(columns);
			foreach (DataGridViewColumn dc in grid.Columns)
			{
				if (!columns.Contains(dc.Tag))
					continue;
				Rectangle r = grid.GetColumnDisplayRectangle(dc.Index, false);
				if (r.Width <= 0)
					continue;
				left = Math.Min(left, r.Left);
				right = Math.Max(right, r.Right);
			}
			if (left >= right)
				return Rectangle.Empty;
			int rowHeight = BandRowHeight;
			int height = band.HasChildren ? band.RowCount : BandPanelRows - band.RowsAbove;
			return new Rectangle(left, top + band.RowsAbove * rowHeight, right - left, height * rowHeight);
		}

		/// <summary>在列标题上方画带区</summary>
		internal override void PaintHeaderExtras(Graphics g)
		{
			DataGridView grid = Grid;
			if (grid == null || !OptionsView.ShowBands || !grid.ColumnHeadersVisible || grid.Columns.Count == 0)
				return;
			int top = grid.GetColumnDisplayRectangle(0, false).Top;
			if (grid.GetColumnDisplayRectangle(0, false).Height == 0)
				top = grid.BorderStyle == System.Windows.Forms.BorderStyle.None ? 0 : 1;
			foreach (GridBand band in AllBands())
			{
				Rectangle r = GetBandBounds(band, top);
				if (r.IsEmpty)
					continue;
				BandHeaderCustomDrawEventArgs e = new BandHeaderCustomDrawEventArgs(band, g, r);
				if (CustomDrawBandHeader != null)
				{
					System.Drawing.Drawing2D.GraphicsState state = g.Save();
					g.TranslateTransform(r.Left, r.Top);
					g.SetClip(new Rectangle(0, 0, r.Width, r.Height));
					try
					{
						CustomDrawBandHeader(this, e);
					}
					finally
					{
						g.Restore(state);
					}
				}
				if (!e.Handled)
					e.Painter.Paint(g, r);
			}
		}

		protected override void CreatePrintInfo(IPrintingSystem ps, IBrickGraphics graph)
		{
			fPrintInfo = new BandedGridViewPrintInfo(new PrintInfoArgs(this, ps, graph, 0, 0));
		}
	}

	/// <summary>带区的选项（只保存其值）</summary>
	[Flags]
	public enum BandOptions
	{
		AllowSize = 1,
		CanHide = 2,
		RepeatInCustomization = 4,
		RowSize = 8,
		StyleEnabled = 16
	}

	/// <summary>带区：标题、子带区、其下的列</summary>
	public class GridBand : Component
	{
		private string caption = "";
		private string name = "";
		private int width = 75;
		private int rowCount = 1;
		private string headerStyleName = "";
		private StringAlignment imageAlignment = StringAlignment.Near;
		private BandOptions options = BandOptions.AllowSize | BandOptions.RowSize | BandOptions.StyleEnabled;
		private GridBandCollection children;
		private BandedGridColumnCollection columns;
		private GridBand parentBand;
		private BandedGridView view;

		public GridBand()
		{
			children = new GridBandCollection(null, this);
			columns = new BandedGridColumnCollection(null, this);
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

		public string Name
		{
			get { return name; }
			set { name = value == null ? "" : value; }
		}

		public int Width
		{
			get { return width; }
			// Width is only stored and triggers no layout change. Here a band's span comes from
			// its columns' on-screen widths in GetBandBounds, whereas in DevExpress the band width
			// sizes the columns under it.
			set { width = value; }
		}

		/// <summary>标题占的行数</summary>
		public int RowCount
		{
			get { return rowCount; }
			set
			{
				rowCount = Math.Max(1, value);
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

		public ViewStyle HeaderStyle
		{
			get { return View == null ? null : View.GetStyle(headerStyleName); }
		}

		public StringAlignment ImageAlignment
		{
			get { return imageAlignment; }
			// The alignment is stored but never used, since this stub's band header painter draws
			// no image.
			set { imageAlignment = value; }
		}

		public BandOptions Options
		{
			get { return options; }
			set { options = value; }
		}

		public GridBandCollection Children
		{
			get { return children; }
		}

		public BandedGridColumnCollection Columns
		{
			get { return columns; }
		}

		public bool HasChildren
		{
			get { return children.Count > 0; }
		}

		public GridBand ParentBand
		{
			get { return parentBand; }
		}

		/// <summary>层次：顶层为 0</summary>
		public int BandLevel
		{
			get { return parentBand == null ? 0 : parentBand.BandLevel + 1; }
		}

		/// <summary>其下可见列的宽度之和</summary>
		public int VisibleWidth
		{
			get
			{
				ArrayList list = new ArrayList();
				CollectColumns(list);
				int w = 0;
				foreach (GridColumn c in list)
					w += c.Width;
				return w;
			}
		}

		internal BandedGridView View
		{
			get { return parentBand != null ? parentBand.View : view; }
		}

		internal void SetView(BandedGridView view)
		{
			this.view = view;
		}

		internal void SetParent(GridBand parent)
		{
			parentBand = parent;
		}

		/// <summary>祖先带区占的行数</summary>
		internal int RowsAbove
		{
			get
			{
				int rows = 0;
				for (GridBand b = parentBand; b != null; b = b.parentBand)
					rows += b.rowCount;
				return rows;
			}
		}

		internal void CollectColumns(ArrayList list)
		{
			if (HasChildren)
			{
				foreach (GridBand b in children)
					b.CollectColumns(list);
				return;
			}
			foreach (BandedGridColumn c in columns)
				if (c.Visible)
					list.Add(c);
		}

		internal void CollectBands(ArrayList list)
		{
			list.Add(this);
			foreach (GridBand b in children)
				b.CollectBands(list);
		}

		internal void Changed()
		{
			BandedGridView v = View;
			if (v != null)
				v.LayoutChanged();
		}
	}

	/// <summary>带区的集合（视图的顶层带区或某带区的子带区）</summary>
	public class GridBandCollection : CollectionBase
	{
		private BandedGridView view;
		private GridBand owner;

		internal GridBandCollection(BandedGridView view, GridBand owner)
		{
			this.view = view;
			this.owner = owner;
		}

		public void AddRange(GridBand[] bands)
		{
			foreach (GridBand b in bands)
				List.Add(b);
		}

		public GridBand this[int index]
		{
			get { return (GridBand)List[index]; }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			GridBand band = (GridBand)value;
			band.SetParent(owner);
			band.SetView(view);
			band.Changed();
		}
	}

	/// <summary>带区视图的列</summary>
	public class BandedGridColumn : GridColumn
	{
		private bool visible;
		private GridBand ownerBand;

		public override bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				Changed();
			}
		}

		/// <summary>在按带区排出的可见列中的位置；-1 为隐藏</summary>
		public override int VisibleIndex
		{
			get
			{
				BandedGridView view = View as BandedGridView;
				if (!visible || view == null)
					return -1;
				return view.GetDisplayColumns().IndexOf(this);
			}
			set { Visible = value >= 0; }
		}

		internal GridBand OwnerBand
		{
			get { return ownerBand; }
			set { ownerBand = value; }
		}
	}

	/// <summary>带区视图（或某带区）的列</summary>
	public class BandedGridColumnCollection : GridColumnCollection
	{
		private GridBand band;

		internal BandedGridColumnCollection(ColumnView view, GridBand band)
			: base(view)
		{
			this.band = band;
		}

		public void AddRange(BandedGridColumn[] columns)
		{
			foreach (BandedGridColumn c in columns)
				Add(c);
		}

		public new BandedGridColumn this[int index]
		{
			get { return (BandedGridColumn)base[index]; }
		}

		public new BandedGridColumn this[string fieldName]
		{
			get { return (BandedGridColumn)base[fieldName]; }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (band != null)
			{
				((BandedGridColumn)value).OwnerBand = band;
				band.Changed();
				return;
			}
			base.OnInsertComplete(index, value);
		}
	}

	public class BandedGridOptionsView : GridOptionsView
	{
		private bool showBands = true;

		public bool ShowBands
		{
			get { return showBands; }
			set
			{
				showBands = value;
				OnChanged();
			}
		}
	}

	public class BandedGridOptionsPrint : GridOptionsPrint
	{
		private bool printBandHeader = true;

		public bool PrintBandHeader
		{
			get { return printBandHeader; }
			set
			{
				printBandHeader = value;
				OnChanged();
			}
		}
	}

	/// <summary>带区标题的默认画法</summary>
	public class BandHeaderPainter
	{
		private GridBand band;
		private Graphics graphics;
		private Rectangle bounds;

		internal BandHeaderPainter(GridBand band, Graphics graphics, Rectangle bounds)
		{
			this.band = band;
			this.graphics = graphics;
			this.bounds = bounds;
		}

		/// <summary>在处理方的（已平移到带区左上角的）画布上画默认标题</summary>
		public void DrawObject(BandHeaderInfo info)
		{
			// The info argument is ignored, and the stub always paints its own default header from
			// the band's style and caption. In DevExpress, DrawObject paints from the info it is
			// given.
			Paint(graphics, new Rectangle(0, 0, bounds.Width, bounds.Height));
		}

		internal void Paint(Graphics g, Rectangle r)
		{
			ViewStyle style = band.HeaderStyle;
			Color back = style != null && !style.BackColor.IsEmpty ? style.BackColor : SystemColors.Control;
			Color fore = style != null && !style.ForeColor.IsEmpty ? style.ForeColor : SystemColors.ControlText;
			Font font = style != null && style.HasFont ? style.Font : (band.View != null && band.View.Grid != null ? band.View.Grid.ColumnHeadersDefaultCellStyle.Font : Control.DefaultFont);
			using (Brush b = new SolidBrush(back))
				g.FillRectangle(b, r);
			g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
			StringFormat sf = new StringFormat();
			sf.Alignment = style == null ? StringAlignment.Center : style.HAlignment == HorzAlignment.Near ? StringAlignment.Near
				: style.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			using (Brush b = new SolidBrush(fore))
				g.DrawString(band.Caption, font, b, Rectangle.Inflate(r, -2, -1), sf);
			sf.Dispose();
		}
	}

	/// <summary>带区标题的画图信息</summary>
	public class BandHeaderInfo
	{
	}

	/// <summary>画带区标题时：处理方可自己画并设 Handled</summary>
	public class BandHeaderCustomDrawEventArgs : EventArgs
	{
		private GridBand band;
		private Graphics graphics;
		private Rectangle bounds;
		private bool handled;
		private BandHeaderPainter painter;
		private BandHeaderInfo info = new BandHeaderInfo();

		internal BandHeaderCustomDrawEventArgs(GridBand band, Graphics graphics, Rectangle bounds)
		{
			this.band = band;
			this.graphics = graphics;
			this.bounds = bounds;
			painter = new BandHeaderPainter(band, graphics, bounds);
		}

		public GridBand Band
		{
			get { return band; }
		}

		public Graphics Graphics
		{
			get { return graphics; }
		}

		/// <summary>带区的大小（画布原点在带区左上角）</summary>
		public Rectangle Bounds
		{
			get { return new Rectangle(0, 0, bounds.Width, bounds.Height); }
		}

		public bool Handled
		{
			get { return handled; }
			set { handled = value; }
		}

		public BandHeaderPainter Painter
		{
			get { return painter; }
		}

		public BandHeaderInfo Info
		{
			get { return info; }
		}
	}

	public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
	/// <summary>
	/// Adds nothing to GridHitInfo here. In DevExpress, the banded hit info also reports the band
	/// under the point.
	/// </summary>
	public class BandedGridHitInfo : DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo
	{
	}
}
