// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Printing): lays
// out a grid view for printing (column and band headers, rows, summary footer) as text bricks.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Printing
{
	/// <summary>打印排版的参数：视图、打印系统、画布与左上角位置</summary>
	public class PrintInfoArgs
	{
		internal BaseView View;
		internal IPrintingSystem PrintingSystem;
		internal IBrickGraphics Graph;
		internal int X;
		internal int Y;

		public PrintInfoArgs(BaseView view, IPrintingSystem ps, IBrickGraphics graph, int x, int y)
		{
			View = view;
			PrintingSystem = ps;
			Graph = graph;
			X = x;
			Y = y;
		}
	}

	/// <summary>打印的一列：标题的位置</summary>
	public class PrintColumnInfo
	{
		public Rectangle Bounds;
		internal GridColumn Column;

		internal PrintColumnInfo(GridColumn column, Rectangle bounds)
		{
			Column = column;
			Bounds = bounds;
		}
	}

	/// <summary>打印的一个带区：标题的位置</summary>
	public class PrintBandInfo
	{
		public Rectangle Bounds;
		public GridBand Band;

		internal PrintBandInfo(GridBand band, Rectangle bounds)
		{
			Band = band;
			Bounds = bounds;
		}
	}

	/// <summary>表格视图的打印排版：列标题、数据行与合计行</summary>
	public class GridViewPrintInfo
	{
		private PrintInfoArgs args;
		private ArrayList columns = new ArrayList();

		public GridViewPrintInfo(PrintInfoArgs args)
		{
			this.args = args;
		}

		protected GridView View
		{
			get { return (GridView)args.View; }
		}

		/// <summary>打印的各列（PrintColumnInfo）</summary>
		protected ArrayList Columns
		{
			get { return columns; }
		}

		/// <summary>左边的缩进</summary>
		protected int Indent
		{
			get { return args.X; }
		}

		/// <summary>列标题的上沿（带区视图在带区之下）</summary>
		internal virtual int ColumnHeaderTop
		{
			get { return args.Y; }
		}

		/// <summary>按显示的列排出列标题的位置（自 0 起，不含缩进）</summary>
		protected virtual void CreatePrintColumnCollection()
		{
			columns.Clear();
			int x = 0;
			foreach (GridColumn c in View.GetDisplayColumns())
			{
				columns.Add(new PrintColumnInfo(c, new Rectangle(x, ColumnHeaderTop, c.Width, View.HeaderRowHeight)));
				x += c.Width;
			}
		}

		/// <summary>命名样式；没有则为默认样式</summary>
		protected ViewStyle GetStyleByName(string name)
		{
			ViewStyle style = View.GetStyle(name);
			return style != null ? style : new ViewStyle();
		}

		protected BrickStyle BrickStyleFromViewStyle(ViewStyle style, BorderSide sides, Color borderColor, int borderWidth)
		{
			BrickStyle bs = new BrickStyle();
			bs.BackColor = style.BackColor.IsEmpty ? Color.Transparent : style.BackColor;
			bs.ForeColor = style.ForeColor.IsEmpty ? Color.Black : style.ForeColor;
			bs.Font = style.Font;
			bs.Sides = sides;
			bs.BorderColor = borderColor;
			bs.BorderWidth = borderWidth;
			bs.StringFormat = new BrickStringFormat(style.WordWrap ? 0 : StringFormatFlags.NoWrap, style.HorzAlignmentToStringAlignment(style.HAlignment), StringAlignment.Center);
			return bs;
		}

		protected void SetDefaultBrickStyle(IBrickGraphics graph, BrickStyle style)
		{
			((BrickGraphics)graph).DefaultBrickStyle = style;
		}

		/// <summary>按默认样式画一个文字砖块；wordWrap 为真时文字可折行</summary>
		protected void DrawTextBrick(IBrickGraphics graph, string text, Rectangle rect, bool wordWrap)
		{
			BrickGraphics g = (BrickGraphics)graph;
			BrickStyle style = g.DefaultBrickStyle == null ? new BrickStyle() : g.DefaultBrickStyle;
			BrickStringFormat format = style.StringFormat;
			if (wordWrap)
				format = format.ChangeFormatFlags(format.FormatFlags & ~StringFormatFlags.NoWrap);
			BrickStringFormat old = style.StringFormat;
			style.StringFormat = format;
			g.DrawStyledString(text, rect);
			style.StringFormat = old;
		}

		/// <summary>表头：带区（带区视图）与列标题</summary>
		internal virtual void PrintHeader(IBrickGraphics graph)
		{
			CreatePrintColumnCollection();
			if (!View.OptionsPrint.PrintHeader || !View.OptionsView.ShowColumnHeaders)
				return;
			SetDefaultBrickStyle(graph, BrickStyleFromViewStyle(GetStyleByName("HeaderPanel"), BorderSide.All, SystemColors.ControlDark, 1));
			foreach (PrintColumnInfo info in columns)
			{
				Rectangle r = info.Bounds;
				r.Offset(Indent, 0);
				DrawTextBrick(graph, info.Column.DisplayCaption, r, true);
			}
		}

		/// <summary>数据行</summary>
		internal void PrintRows(IBrickGraphics graph)
		{
			if (columns.Count == 0)
				CreatePrintColumnCollection();
			BrickStyle rowStyle = BrickStyleFromViewStyle(GetStyleByName("Row"), BorderSide.All, SystemColors.ControlDark, 1);
			int height = View.DataRowHeight;
			int y = args.Y;
			for (int h = 0; h < View.DataRowCount; h++)
			{
				if (View.IsNewItemRow(h))
					continue;
				foreach (PrintColumnInfo info in columns)
				{
					ViewStyle cs = info.Column.Style;
					BrickStyle style = cs == null ? rowStyle : BrickStyleFromViewStyle(cs, BorderSide.All, SystemColors.ControlDark, 1);
					SetDefaultBrickStyle(graph, style);
					DrawTextBrick(graph, View.GetRowCellDisplayText(h, info.Column), new Rectangle(info.Bounds.X + Indent, y, info.Bounds.Width, height), false);
				}
				y += height;
			}
		}

		/// <summary>合计行</summary>
		internal void PrintFooter(IBrickGraphics graph)
		{
			if (!View.OptionsPrint.PrintFooter || !View.OptionsView.ShowFooter)
				return;
			if (columns.Count == 0)
				CreatePrintColumnCollection();
			SetDefaultBrickStyle(graph, BrickStyleFromViewStyle(GetStyleByName("FooterPanel"), BorderSide.All, SystemColors.ControlDark, 1));
			foreach (PrintColumnInfo info in columns)
				DrawTextBrick(graph, info.Column.SummaryText, new Rectangle(info.Bounds.X + Indent, args.Y, info.Bounds.Width, View.DataRowHeight), false);
		}
	}

	/// <summary>带区表格视图的打印排版：先画带区，再画列标题</summary>
	public class BandedGridViewPrintInfo : GridViewPrintInfo
	{
		private ArrayList bands = new ArrayList();

		public BandedGridViewPrintInfo(PrintInfoArgs args)
			: base(args)
		{
		}

		protected new BandedGridView View
		{
			get { return (BandedGridView)base.View; }
		}

		/// <summary>打印的各带区（PrintBandInfo）</summary>
		protected ArrayList Bands
		{
			get { return bands; }
		}

		internal override int ColumnHeaderTop
		{
			get { return base.ColumnHeaderTop + (View.OptionsPrint.PrintBandHeader && View.OptionsView.ShowBands ? View.BandPanelRows * View.BandRowHeight : 0); }
		}

		protected override void CreatePrintColumnCollection()
		{
			base.CreatePrintColumnCollection();
			bands.Clear();
			int rowHeight = View.BandRowHeight;
			int rows = View.BandPanelRows;
			foreach (GridBand band in View.AllBands())
			{
				ArrayList bandColumns = new ArrayList();
				band.CollectColumns(bandColumns);
				int left = int.MaxValue, right = int.MinValue;
				foreach (PrintColumnInfo info in Columns)
					if (bandColumns.Contains(info.Column))
					{
						left = Math.Min(left, info.Bounds.Left);
						right = Math.Max(right, info.Bounds.Right);
					}
				if (left >= right)
					continue;
				int height = band.HasChildren ? band.RowCount : rows - band.RowsAbove;
				bands.Add(new PrintBandInfo(band, new Rectangle(left, band.RowsAbove * rowHeight, right - left, height * rowHeight)));
			}
		}

		/// <summary>画带区标题</summary>
		protected virtual void PrintBandHeader(IBrickGraphics graph)
		{
			if (!View.OptionsPrint.PrintBandHeader || !View.OptionsView.ShowBands)
				return;
			SetDefaultBrickStyle(graph, BrickStyleFromViewStyle(GetStyleByName("BandPanel"), BorderSide.All, SystemColors.ControlDark, 1));
			foreach (PrintBandInfo band in bands)
			{
				Rectangle r = band.Bounds;
				r.Offset(Indent, 0);
				DrawTextBrick(graph, band.Band.Caption, r, true);
			}
		}

		internal override void PrintHeader(IBrickGraphics graph)
		{
			base.PrintHeader(graph);
			PrintBandHeader(graph);
		}
	}
}
