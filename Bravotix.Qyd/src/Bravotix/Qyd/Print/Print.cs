/*
 * Renders WinForms controls and a DevExpress banded grid as printing bricks, scaled to fit the
 * page. The link copies its page setup from the PrintingSystem. When it builds the page header and
 * footer it walks HeadControl (or HeadControls) and FootControl, and sends each visible child by
 * type to the label, text box or panel drawer; panels recurse with accumulated offsets. The
 * horizontal scale lives in the static rateX, which every instance and static method shares:
 * CreatePageHeader and the four-argument PrintControl set it, and every drawer reads it, so it
 * must be set before PrintBandedGridView or a standalone PrintControl call. PrintBandedGridView
 * draws band captions, column headers, wrapped data rows and footer summaries, then returns the
 * scaled bottom edge.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Controls;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Print
{
	public class ZenmetorPrintLink : PrintableComponentLink
	{
		/// <summary>
		/// Its children are printed in every page header, and it takes precedence over HeadControls
		/// when both are set.
		/// </summary>
		public Control HeadControl;
		/// <summary>
		/// Used only when HeadControl is null; the combined width of these controls sets the header
		/// scale.
		/// </summary>
		public Control [] HeadControls;
		/// <summary>
		/// Its children are printed in the page footer at whatever rateX was last set, since the
		/// footer does not recompute it.
		/// </summary>
		public Control FootControl;

		/// <summary>
		/// Scale from control coordinates to page units, shared by all instances and static
		/// methods.
		/// </summary>
		private static float rateX  = 1.0f;
		/// <summary>
		/// Label and text-box bricks wider than this are marked horizontally separable.
		/// </summary>
		private static int minControlWidth = 110;

		/// <summary>
		/// Copies orientation, paper and margins from the printing system so the link lays out on
		/// the same page, then hides the preview's Customize button.
		/// </summary>
		public ZenmetorPrintLink(PrintingSystem printingSystem)
			:base(printingSystem)
		{
			Landscape = printingSystem.PageSettings.Landscape;
			PaperKind = printingSystem.PageSettings.PaperKind;
			Margins.Left = printingSystem.PageSettings.LeftMargin;
			Margins.Top = printingSystem.PageSettings.TopMargin;
			Margins.Right = printingSystem.PageSettings.RightMargin;
			Margins.Bottom = printingSystem.PageSettings.BottomMargin;

			printingSystem.PreviewForm.PrintPreviewBar.btnCustomize.Visible = false;
		}

		/// <summary>
		/// Returns the right edge of the rightmost undocked child, e.g. children ending at 300 and
		/// 450 give 450, or the control's own width if it has no undocked child.
		/// </summary>
		private int GetControlWidth(Control control)
		{
			int controlWidth = -1;
			foreach (Control cc in control.Controls)
				if (cc.Dock == DockStyle.None && cc.Right > controlWidth)
					controlWidth = cc.Right;
			if (controlWidth == -1)
				controlWidth = control.Width;
			return controlWidth;
		}

		/// <summary>
		/// Unlike the single-control overload, this measures the controls themselves: undocked ones
		/// by right edge and Top/Fill/Bottom-docked ones by width, while Left/Right-docked ones are
		/// ignored. Starting at 1 keeps the divisor positive.
		/// </summary>
		private int GetControlWidth(Control [] controls)
		{
			int controlWidth = 1;
			foreach (Control cc in controls)
				if (cc.Dock == DockStyle.None && cc.Right > controlWidth)
					controlWidth = cc.Right;
				else if (cc.Dock == DockStyle.Top || cc.Dock == DockStyle.Fill || cc.Dock == DockStyle.Bottom)
					if (cc.Width > controlWidth)
						controlWidth = cc.Width;
					
			return controlWidth;
		}

		/// <summary>
		/// Setting this changes the scale for every later draw from any instance.
		/// </summary>
		public static float RateX
		{
			set
			{
				rateX = value;
			}

			get
			{
				return rateX;
			}
		}

		protected override void CreatePageHeader(BrickGraphics graph)
		{
			base.CreatePageHeader (graph);

			if (null != HeadControl)
			{
				// A 700-unit client page and a header 1000 wide give rateX 0.7; rateY is passed as
				// 1, so only the horizontal axis is fitted to the page.
				rateX = graph.ClientPageSize.Width / GetControlWidth(HeadControl);
				PrintControl(graph, 1.0f, HeadControl);
			}
			else if (HeadControls != null && HeadControls.Length > 0)
			{
				rateX = graph.ClientPageSize.Width / GetControlWidth(HeadControls);

				// Children of each header control are placed relative to that control, and the
				// control's own location is not added.
				foreach(Control control in HeadControls)
					PrintControl(graph, 1.0f, control);
			}
		}

		protected override void CreatePageFooter(BrickGraphics graph)
		{
			base.CreatePageFooter (graph);

			if (null != FootControl)
				PrintControl(graph, 1.0f, FootControl);
		}

		protected override void CreateDetail(BrickGraphics graph)
		{
			base.CreateDetail (graph);
		}

		/// <summary>
		/// Sets the shared rateX first, so callers outside a page-header pass use this overload.
		/// </summary>
		public static void PrintControl(BrickGraphics graph, float rX, float rateY, Control control)
		{
			rateX = rX;
			PrintControl(graph, rateY, control);
		}

		/// <summary>
		/// Only the children are drawn, positioned by their Bounds relative to control; the
		/// container itself produces no brick.
		/// </summary>
		public static void PrintControl(BrickGraphics graph, float rateY, Control control)
		{
			foreach(Control cc in control.Controls)
				PrintControl(graph, rateY, cc, 0, 0);
		}

		/// <summary>
		/// Invisible controls are skipped along with their children, and unlisted types, including
		/// other containers, produce nothing. A UserControlComboEditBox prints its inner TextBox's
		/// text inside the outer control's bounds.
		/// </summary>
		public static void PrintControl(BrickGraphics graph, float rateY, Control control, int offX, int offY)
		{
			if (control.Visible)
			{
				if (control is Label)
					PrintLabel(control as Label , graph, rateY, offX, offY);
				else  if (control is TextBox)
					PrintTextBox(control as TextBox, control.Bounds, graph, rateY, offX, offY);
				else  if (control is UserControlComboEditBox)
					PrintTextBox((control as UserControlComboEditBox).TextBox, 
						control.Bounds, graph, rateY, offX, offY);
				else if  (control is Panel)
					PrintPanel(control as Panel, graph, rateY, offX, offY);
			}
		}

		/// <summary>
		/// A FixedSingle border becomes an empty, bordered, transparent TextBrick. Children get the
		/// panel's location added to their offsets, so nested panels accumulate: a panel at (10,20)
		/// inside one at (5,5) draws its children from (15,25).
		/// </summary>
		private static void PrintPanel(Panel panel, BrickGraphics graph, float rateY, int offX, int offY)
		{
			if (panel.BorderStyle == BorderStyle.FixedSingle)
			{
				TextBrick brick = new TextBrick();
				brick.Sides = BorderSide.All;
				brick.Rect = new RectangleF((panel.Bounds.Left + offX) * rateX, (panel.Bounds.Top + offY) * rateY, panel.Width * rateX, panel.Height * rateY);
				brick.BackColor = Color.Transparent;
				((TextBrick)graph.DrawBrick(brick)).Separable = true;
			}

			foreach(Control control in panel.Controls)
				PrintControl(graph, rateY, control, panel.Left + offX, panel.Top + offY);
		}

		public static void PrintLabel(Label label, BrickGraphics graph, float rateY, int offX, int offY)
		{
			// The label's own height is used as the brick height.
			PrintLabel(label, graph, rateY, offX, offY, label.Height);
		}


		public static void PrintLabel(Label label, BrickGraphics graph, float rateY, int offX, int offY, int height)
		{
			// When the horizontal scale does not enlarge, vertical stretch is capped at 1.
			if (rateX <= 1f && rateY > 1f)
				rateY = 1f;

			ChangeAlignment(graph, label.TextAlign);

			BorderSide sides = label.BorderStyle == BorderStyle.None ? 
				BorderSide.None : BorderSide.All;
	
		

			// NoClip is OR-ed into graph.StringFormat, so it stays in effect for later strings
			// drawn through this graph, as does the alignment set above.
			if (label.AutoSize)
				graph.StringFormat = graph.StringFormat.ChangeFormatFlags(
					graph.StringFormat.FormatFlags | StringFormatFlags.NoClip);

			// Auto-sized labels get 4 extra units of width, and docked labels are limited to the
			// client page width.
			float w = label.AutoSize ? label.Width * rateX + 4 : label.Width * rateX;
			if (label.Dock != DockStyle.None )
				if (w > graph.ClientPageSize.Width)
					w = graph.ClientPageSize.Width;

			RectangleF rect = 
				new RectangleF((label.Bounds.Left + offX) * rateX, (label.Bounds.Top + offY) * rateY, 
				w, height * rateY);

			TextBrick brick = new	TextBrick();
			brick.Sides = sides; 
			brick.Text = label.Text;
			brick.ForeColor = label.ForeColor;
			brick.Rect = rect;
			brick.BackColor = Color.Transparent;
			// Font scale: a rateX below 1 shrinks the font by rateX (10pt at 0.7 gives 7pt);
			// otherwise rateY is used but never above 1, so fonts never grow.
			float rateXY = rateX >= 1 ? rateY > 1.0f ? 1.0f : rateY : rateX;

			brick.Font = new System.Drawing.Font(label.Font.Name, label.Font.Size * rateXY, label.Font.Style);
			// 长度大于最小分裂控件宽度的控件是能够分裂的

			brick.SeparableHorz = label.Width > minControlWidth;

			((TextBrick)graph.DrawBrick(brick)).Separable = true;
		}

		private static void PrintTextBox(TextBox textBox, Rectangle bounds, BrickGraphics graph, float rateY, int offX, int offY)
		{
			if (rateX <= 1f && rateY > 1f)
				rateY = 1f;


			// EditBox text is right-aligned and other text boxes are left-aligned, both vertically
			// centred.
			ChangeAlignment(graph, textBox is EditBox ? ContentAlignment.MiddleRight : 
				ContentAlignment.MiddleLeft);

			BorderSide sides = textBox.BorderStyle == BorderStyle.None ? 
				BorderSide.None : BorderSide.All;

			RectangleF rect = 
				new RectangleF((bounds.Left + offX) * rateX, (bounds.Top + offY) * rateY, 
				textBox.AutoSize ? textBox.Width * rateX + 1 : textBox.Width * rateX, textBox.Height * rateY);

			// DrawString creates the brick, and its font is then replaced using the same scale
			// rule as labels.
			TextBrick brick = graph.DrawString(textBox.Text, textBox.ForeColor, rect, sides); 
			brick.BackColor = Color.Transparent;
			float rateXY = rateX >= 1 ? rateY > 1.0f ? 1.0f : rateY : rateX;
			brick.Font = new System.Drawing.Font(textBox.Font.Name, textBox.Font.Size * rateXY, textBox.Font.Style);
			// 长度大于最小分裂控件宽度的控件是能够分裂的
			brick.SeparableHorz = textBox.Width > minControlWidth;
		}

		/// <summary>
		/// Casts grd.MainView to BandedGridView. Positions come from grd.Left/Top plus offY, scaled
		/// by the shared rateX and rateY, and the result is the scaled y just below the last row or
		/// footer drawn.
		/// </summary>
		public static float PrintBandedGridView(GridControl grd, BrickGraphics graph, float rateY, int offX, int offY)
		{
			float x, y;
			// 默认的行高
			float bandedRowHeight = 21f;
			float rowheight = 20f;
			float rateXY = rateX >= 1 ? rateY > 1.0f ? 1.0f : rateY : rateX;

			int bandRowCount = 0;

			BandedGridView bgrdv = (BandedGridView)grd.MainView;
			Font fnRow = bgrdv.ViewStylesInfo.Row.Font;
			Font fnHeader = bgrdv.ViewStylesInfo.HeaderPanel.Font;

			if (bgrdv.BandPanelRowHeight > 0)
				bandedRowHeight = bgrdv.BandPanelRowHeight;

			if (bgrdv.RowHeight > 0)
				rowheight = bgrdv.RowHeight + 1;

			// Bands are flattened to four levels in pre-order, each parent before its children.
			ArrayList bands = new ArrayList();

			if (bgrdv.OptionsView.ShowBands)
			{
				for (int i = 0; i < bgrdv.Bands.Count; i++)
				{
					bands.Add(bgrdv.Bands[i]);
					if (bgrdv.Bands[i].HasChildren)
					{
						for (int j = 0; j < bgrdv.Bands[i].Children.Count; j++)
						{
							bands.Add(bgrdv.Bands[i].Children[j]);
							if (bgrdv.Bands[i].Children[j].HasChildren)
							{
								for (int k = 0; k < bgrdv.Bands[i].Children[j].Children.Count; k++)
								{
									bands.Add(bgrdv.Bands[i].Children[j].Children[k]);
									if (bgrdv.Bands[i].Children[j].Children[k].HasChildren)
									{
										for (int l = 0; l < bgrdv.Bands[i].Children[j].Children[k].Children.Count; l++)
											bands.Add(bgrdv.Bands[i].Children[j].Children[k].Children[l]);
									}
								}
							}
						}
					}
				}

				x = grd.Left;
				graph.Font = new System.Drawing.Font(fnHeader.Name, fnHeader.Size * rateXY);

				for (int i = 0; i < bands.Count; i++)
				{
					GridBand band = (GridBand)bands[i];

					// A band's top is the sum of its ancestors' RowCount; a parent with RowCount 1
					// puts its children at offY+Top+1*bandedRowHeight. bandRowCount ends as the
					// deepest row stack.
					int parentRowCount = 0;
					for (GridBand parent = band.ParentBand; parent != null; parent = parent.ParentBand)
						parentRowCount += parent.RowCount;

					if (parentRowCount + band.RowCount > bandRowCount)
						bandRowCount = parentRowCount + band.RowCount;

					y = offY + grd.Top + parentRowCount * bandedRowHeight;
					RectangleF r = new RectangleF(x * rateX, y * rateY, 
						band.VisibleWidth * rateX, band.RowCount * bandedRowHeight * rateY);
					graph.DrawString(band.Caption, Color.Black, r, BorderSide.All);
					// x advances only past leaf bands, so a parent starts at its first child's x
					// and spans its own VisibleWidth.
					if (!band.HasChildren)
						x += band.VisibleWidth;
				}
			}

			x = grd.Left;
			// Column headers start below the tallest band stack.
			y = offY + grd.Top + bandRowCount * bandedRowHeight;

			if (bgrdv.OptionsPrint.PrintHeader)
			{
				// Headers are 21 units tall, taken from each band's columns, or from all visible
				// columns when bands is empty because ShowBands is off; y then advances by
				// bandedRowHeight.
				foreach (GridBand band in bands)
					foreach (BandedGridColumn col in band.Columns)
					{
						RectangleF r = new RectangleF(x * rateX, 
							y * rateY, col.VisibleWidth * rateX, 
							21f * rateY);

						graph.DrawString(col.Caption, Color.Black, r, BorderSide.All);
						x += col.VisibleWidth;
					}
				if (bands.Count == 0)
					foreach (BandedGridColumn col in bgrdv.Columns)
						if (col.VisibleIndex >= 0)
						{
							RectangleF r = new RectangleF(x * rateX, 
								y * rateY, col.VisibleWidth * rateX, 
								21f * rateY);

							graph.DrawString(col.Caption, Color.Black, r, BorderSide.All);
							x += col.VisibleWidth;
						}
				y += bandedRowHeight;
			}

			x = grd.Left;
			// Holds one height per data row, indexed by the same i that serves as the row handle
			// below.
			int[] bandedRowHeights = GetBandedGridViewRowHeight(bgrdv, graph, rateX, rateY);

			graph.Font = new System.Drawing.Font(fnRow.Name, fnRow.Size * rateXY);

			// Invalid and new-item rows are skipped without advancing y, and cells are laid out in
			// Columns order, skipping hidden columns.
			for (int i = 0; i < bgrdv.DataRowCount; i++)
			{
				if (!bgrdv.IsValidRowHandle(i) || bgrdv.IsNewItemRow(i))
					continue;

				x = grd.Left;
				for (int j = 0; j < bgrdv.Columns.Count; j++)
				{
					if (bgrdv.Columns[j].VisibleIndex < 0)
						continue;

					// Alignment priority is a numeric format for right alignment, then the column
					// Style, then the calc-edit editor name for right alignment, and otherwise
					// left.
					StringAlignment sa = StringAlignment.Near;
					if (bgrdv.Columns[j].DisplayFormat.FormatType == FormatType.Numeric)
						sa = StringAlignment.Far;
					else if (null != bgrdv.Columns[j].Style)
						sa = bgrdv.Columns[j].Style.HorzAlignmentToStringAlignment(bgrdv.Columns[j].Style.HAlignment);
					else if (bgrdv.Columns[j].ColumnEditName == "repositoryItemCalcEditData")
						sa = StringAlignment.Far;

					graph.StringFormat = new BrickStringFormat(StringFormatFlags.LineLimit, sa, StringAlignment.Center);

					RectangleF r = new RectangleF(
						x * rateX, 
						y * rateY, 
						bgrdv.Columns[j].VisibleWidth * rateX, 
						bandedRowHeights[i] * rateY);

					graph.DrawString(bgrdv.GetRowCellDisplayText(i, bgrdv.Columns[j]), Color.Black, r, BorderSide.All);
					x += bgrdv.Columns[j].VisibleWidth;
				}

				y += bandedRowHeights[i];
			}

			if (bgrdv.RowHeight > 0)
				rowheight = bgrdv.RowHeight + 1;

			// Footer summary cells are one rowheight tall, aligned by Style if present and
			// right-aligned otherwise.
			if (bgrdv.OptionsPrint.PrintFooter)
			{
				float footerX = grd.Left;
				for (int j = 0; j < bgrdv.Columns.Count; j++)
				{
					if (bgrdv.Columns[j].VisibleIndex < 0)
						continue;

					StringAlignment sa = StringAlignment.Far;
					if (null != bgrdv.Columns[j].Style)
						sa = bgrdv.Columns[j].Style.HorzAlignmentToStringAlignment(bgrdv.Columns[j].Style.HAlignment);
					else if (bgrdv.Columns[j].ColumnEditName == "repositoryItemCalcEditData")
						sa = StringAlignment.Far;

					graph.StringFormat = new BrickStringFormat(StringFormatFlags.LineLimit, sa, StringAlignment.Center);

					RectangleF r = new RectangleF(
						footerX * rateX, y * rateY, 
						bgrdv.Columns[j].VisibleWidth * rateX, 
						rowheight * rateY);

					graph.DrawString(bgrdv.Columns[j].SummaryText, Color.Black, r, BorderSide.All);
					footerX += bgrdv.Columns[j].VisibleWidth;
				}

				y += rowheight;
			}

			return y * rateY;
		}


		/// <summary>
		/// Each row's height is rowheight times the most lines any column needs, where lines =
		/// floor(text width / scaled column width) + 1. Text 250 wide in a 100-wide column at rateX
		/// 1 needs 3 lines, so with RowHeight 20 (rowheight 21) the row is 63. Text is measured
		/// with the graph's current font, and the rateX parameter is used rather than the static
		/// field.
		/// </summary>
		private static int[] GetBandedGridViewRowHeight(BandedGridView bgrdv, BrickGraphics graph, float rateX, float rateY)
		{
			float rowheight = 20f;
			
			if (bgrdv.RowHeight > 0)
				rowheight = bgrdv.RowHeight + 1;
			
			int [] ret = new int[bgrdv.DataRowCount];
			for (int i=0; i < bgrdv.DataRowCount; i++)
			{
				ret[i] = 0;
				int num = 1;
				for (int j=0; j < bgrdv.Columns.Count; j++)
				{
					SizeF size = graph.MeasureString(bgrdv.GetRowCellDisplayText(i, bgrdv.Columns[j]));
					int n = (int) (size.Width / (bgrdv.Columns[j].VisibleWidth * rateX)) + 1;
					if (n > num)
						num = n;
				}
				ret[i] = (int)rowheight * num;
			}

			return ret;
		}

		/// <summary>
		/// Splits a ContentAlignment into horizontal Alignment and vertical LineAlignment. Each
		/// replaces graph.StringFormat, so the result persists for later strings drawn on graph.
		/// </summary>
		private static void ChangeAlignment(BrickGraphics graph, ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					graph.StringFormat = graph.StringFormat.ChangeAlignment(StringAlignment.Near);
					break;

				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					graph.StringFormat = graph.StringFormat.ChangeAlignment(StringAlignment.Far);
					break;

				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					graph.StringFormat = graph.StringFormat.ChangeAlignment(StringAlignment.Center);
					break;
			}

			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					graph.StringFormat = graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
					break;

				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					graph.StringFormat = graph.StringFormat.ChangeLineAlignment(StringAlignment.Center);
					break;

				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					graph.StringFormat = graph.StringFormat.ChangeLineAlignment(StringAlignment.Far);
					break;
			}
		}
	}
}
