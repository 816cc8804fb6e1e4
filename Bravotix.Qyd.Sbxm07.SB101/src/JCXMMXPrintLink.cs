/*
 * Renders WinForms controls into a DevExpress print document. The page header draws either one
 * control's children or a vertical stack of controls, and the footer draws one control's children,
 * each scaled horizontally to fill the printable width. PrintControl walks a control tree, adding
 * each container's Left and Top to the offsets. It hands labels, text boxes, the combo edit box
 * and grids to the matching printer, which turns them into text bricks with scaled bounds and
 * fonts. Grids are drawn cell by cell, with row heights measured first so long text gets room for
 * extra lines.
 */
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// Header and footer content comes from the public control fields, which have to be set before
	/// the document is built for them to appear.
	/// </summary>
	public class JCXMMXPrintLink : PrintableComponentLink
    {
        /// <summary>
        /// Takes precedence over HeadControls; only its child controls are printed, not the control
        /// itself.
        /// </summary>
        public Control HeadControl;
        /// <summary>
        /// Used only when HeadControl is null; the controls are stacked top to bottom in array
        /// order, each pushed down by the total height of those before it.
        /// </summary>
        public Control[] HeadControls;
        /// <summary>
        /// Its children are printed in the footer, scaled so that FootControl.Width fills the
        /// printable width.
        /// </summary>
        public Control FootControl;

		/// <summary>
		/// Copies orientation, paper size and all four margins from the printing system's current
		/// page settings, so the link prints with that layout.
		/// </summary>
		public JCXMMXPrintLink(PrintingSystem printingSystem)
            : base(printingSystem)
		{
			this.Landscape = printingSystem.PageSettings.Landscape;
			this.PaperKind = printingSystem.PageSettings.PaperKind;
			this.Margins.Left = printingSystem.PageSettings.LeftMargin;
			this.Margins.Top = printingSystem.PageSettings.TopMargin;
			this.Margins.Right = printingSystem.PageSettings.RightMargin;
			this.Margins.Bottom = printingSystem.PageSettings.BottomMargin;
            // 隐藏自定义按钮
            printingSystem.PreviewForm.PrintPreviewBar.btnCustomize.Visible = false;
		}


        /// <summary>
        /// Width of a control's laid-out content: the largest Right among undocked children, or the
        /// control's own Width when it has no undocked children and the -1 seed is never exceeded.
        /// Example: children with Right 300 and 520 give 520.
        /// </summary>
        private int GetControlWidth(Control control)
        {
            int result = -1;
            foreach (Control control2 in control.Controls)
            {
                if (control2.Dock == DockStyle.None && control2.Right > result)
                {
                    result = control2.Right;
                }
            }
            if (result == -1) result = control.Width;
            return result;
        }
        /// <summary>
        /// Width spanned by a set of controls: the largest Right among undocked ones and the
        /// largest Width among those docked Fill, Top or Bottom; Left- and Right-docked controls
        /// are ignored. Seeding with 1 keeps the result at least 1, so the division in
        /// CreatePageHeader is never by zero.
        /// </summary>
        private int GetControlWidth(Control[] controls)
        {
            int result = 1;
            foreach (Control control in controls)
            {
                if (control.Dock == DockStyle.None)
                {
                    if (control.Right > result)
                    {
                        result = control.Right;
                    }
                }
                else if (control.Dock == DockStyle.Fill || control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom)
                {
                    if (control.Width > result)
                    {
                        result = control.Width;
                    }
                }
            }
            return result;
        }

		/// <summary>
		/// The horizontal scale is the printable width over the content width. For example, a page
		/// 700 wide with content reaching 350 gives rateX 2, doubling every position and width. The
		/// vertical scale is always passed as 1.
		/// </summary>
		protected override void CreatePageHeader(BrickGraphics graph)
		{
			base.CreatePageHeader (graph);
            float rateX = 1;
            if (HeadControl != null)
            {
                rateX = graph.ClientPageSize.Width / GetControlWidth(HeadControl);
                PrintControl(graph, rateX, 1, HeadControl);
            }
            else if (HeadControls != null && HeadControls.Length > 0)
            {
                rateX = graph.ClientPageSize.Width / GetControlWidth(HeadControls);
                int offY = 0;
                foreach (Control c in HeadControls)
                {
                    // A Panel's children are printed directly with the running vertical offset, so
                    // the panel's own Left and Top are not added to them.
                    if (c is Panel)
                    {
                        foreach (Control pc in c.Controls)
                            PrintControl(graph, rateX, 1, pc, 0, offY);
                    }
                    else
                        PrintControl(graph, rateX, 1, c, 0, offY);
                    // Adding each control's Height makes the next control in the array print below
                    // this one.
                    offY += c.Height;
                }
            }
		}

		protected override void CreatePageFooter(BrickGraphics graph)
		{
			base.CreatePageFooter (graph);
            if (FootControl != null)
            {
                // Scales against FootControl.Width itself rather than against the widest child, as
                // the header does.
                float rateX = graph.ClientPageSize.Width / FootControl.Width;
                PrintControl(graph, rateX, 1, FootControl);
            }
		}

		protected override void CreateDetail(BrickGraphics graph)
		{
			base.CreateDetail(graph);
		}

        #region 打印函数
        /// <param name="rateX">水平方向比例</param>
        /// <param name="rateY">垂直方向比例</param>
        public static void PrintControl(BrickGraphics graph, float rateX, float rateY, Control control)
        {
            // Prints only the children, starting from zero offsets so each child's own Bounds
            // place it.
            foreach (Control c in control.Controls)
                PrintControl(graph, rateX, rateY, c,0,0);
        }

        /// <summary>
        /// Dispatches by control type. Any other control is treated as a container, and its
        /// children are printed with its Left and Top added to the offsets, so nested controls land
        /// at their position within the outermost control.
        /// </summary>
        public static void PrintControl(BrickGraphics graph, float rateX, float rateY, Control control, int offX, int offY)
        {
            // Returning here skips a hidden control together with everything inside it.
            if (!control.Visible) return;
            if (control is Label)
            {
                PrintLabel(control as Label, graph, rateX, rateY, offX, offY);
            }
            else if (control is TextBox)
            {
                PrintTextBox(control as TextBox, control.Bounds, graph, rateX, rateY, offX, offY);
            }
            else if (control is Bravotix.Qyd.Controls.UserControlComboEditBox)
            {
                // Prints the inner TextBox's text and style but with the combo box's own Bounds,
                // so the text lands where the whole combo box sits.
                PrintTextBox((control as Bravotix.Qyd.Controls.UserControlComboEditBox).TextBox, control.Bounds, graph, rateX, rateY, offX, offY);
            }
            else if (control is GridControl)
            {
                PrintGridControl(control as GridControl, graph, rateX, rateY, offX, offY);
            }
            else
            {
                foreach (Control c in control.Controls)
                    PrintControl(graph, rateX, rateY, c, control.Left + offX, control.Top + offY);
            }
        }

        /// <summary>
        /// Uses the label's own Height as the printed height.
        /// </summary>
        public static void PrintLabel(Label label, BrickGraphics graph, float rateX, float rateY, int offX, int offY)
        {
            PrintLabel(label, graph, rateX, rateY, offX, offY, label.Height);
        }

        /// <summary>
        /// The position is the label's Bounds plus the offsets, times the scales. The font is
        /// scaled by rateX when it is below 1, otherwise by rateY capped at 1, so fonts shrink on
        /// narrow pages but never grow. Example: rateX 0.8 turns a 10-point font into 8 points,
        /// while rateX 2 with rateY 1 leaves it at 10.
        /// </summary>
        public static void PrintLabel(Label label, BrickGraphics graph, float rateX, float rateY, int offX, int offY, int height)
        {
          if(rateX <= 1 && rateY > 1) rateY = 1; // 调数字显示和文字现实不一致
            // Alignment is written into the graph's shared StringFormat, replacing whatever an
            // earlier control left there.
            ChangeAlignment(graph, label.TextAlign);
            // Any border style other than None prints all four sides.
            BorderSide bs = (label.BorderStyle == BorderStyle.None) ? BorderSide.None : (BorderSide.Top | BorderSide.Bottom | BorderSide.Left | BorderSide.Right);
   
            if (label.AutoSize)
            {
                // NoClip is added to the graph's StringFormat and nothing here removes it, so it
                // stays for later drawing through the same graph.
                graph.StringFormat = graph.StringFormat.ChangeFormatFlags(graph.StringFormat.FormatFlags | StringFormatFlags.NoClip);
            }

            // Auto-sized labels get 4 extra units after scaling; for example, width 100 at rateX
            // 1.5 becomes 154.
            float w = (label.AutoSize) ? label.Width * rateX + 4 : label.Width * rateX;
            // Docked labels are capped at the printable width so they cannot run past the page
            // edge.
            if (label.Dock != DockStyle.None) // 全填充
            {
                if (w > graph.ClientPageSize.Width)
                    w = graph.ClientPageSize.Width;
            }
            RectangleF bounds = new RectangleF(
                (label.Bounds.Left + offX) * rateX,
                (label.Bounds.Top + offY) * rateY,
				 w,
                height * rateY);
            TextBrick textbrick = new TextBrick();
            textbrick.Sides = bs;
            textbrick.Text = label.Text;
            textbrick.ForeColor = label.ForeColor;
            textbrick.Rect = bounds;
            textbrick.Separable = true;
            textbrick.BackColor = Color.Transparent;
            float x = (rateX < 1) ? rateX : (rateY > 1) ? 1 : rateY;
			textbrick.Font = new Font(label.Font.Name, label.Font.Size * x, label.Font.Style);
            (graph.DrawBrick(textbrick) as TextBrick).Separable = true;
        }

        /// <summary>
        /// Bounds is taken separately from the text box so a wrapping control can supply its own
        /// position; the width gets 1 extra unit when the text box is auto-sized.
        /// </summary>
        public static void PrintTextBox(TextBox textBox, Rectangle bounds, BrickGraphics graph, float rateX, float rateY, int offX, int offY)
        {
            if (rateX <= 1 && rateY > 1) rateY = 1; // 调数字显示和文字现实不一致

            // EditBox text is always right-aligned; other text boxes map Left, Center and Right
            // onto the middle row of ContentAlignment.
            ChangeAlignment(graph, (textBox is Bravotix.Qyd.Forms.EditBox) ? ContentAlignment.MiddleRight : ((textBox.TextAlign == HorizontalAlignment.Center) ? ContentAlignment.MiddleCenter :
                ((textBox.TextAlign == HorizontalAlignment.Right) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft)));
            BorderSide bs = (textBox.BorderStyle == BorderStyle.None) ? BorderSide.None : (BorderSide.Top | BorderSide.Bottom | BorderSide.Left | BorderSide.Right);

            RectangleF bounds1 = new RectangleF(
                (bounds.Left + offX) * rateX,
                (bounds.Top + offY) * rateY,
                (textBox.AutoSize) ? textBox.Width * rateX + 1 : textBox.Width * rateX,
                textBox.Height * rateY);
            // DrawString creates and adds the brick. Its background and font are set afterwards on
            // the returned brick, using the same font scaling rule as PrintLabel.
            TextBrick textbrick = graph.DrawString(textBox.Text, textBox.ForeColor, bounds1, bs);
            textbrick.BackColor = Color.Transparent;
            float x = (rateX < 1) ? rateX : (rateY > 1) ? 1 : rateY;
			textbrick.Font = new Font(textBox.Font.Name, textBox.Font.Size * x, textBox.Font.Style);
        }

        /// <summary>
        /// Turns a ContentAlignment into the horizontal alignment (first switch, by column) and the
        /// line alignment (second switch, by row), replacing graph.StringFormat each time. Each of
        /// the nine values matches one case in each switch.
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
                    return;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    graph.StringFormat = graph.StringFormat.ChangeLineAlignment(StringAlignment.Center);
                    return;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    graph.StringFormat = graph.StringFormat.ChangeLineAlignment(StringAlignment.Far);
                    return;
                default:
                    return;
            }
        }

        static int minControlWidth = 110;

        /// <summary>
        /// 输出GridControl
        /// </summary>
        public static int PrintGridControl(GridControl grd, BrickGraphics g, float rateX, float rateY, int offX, int offY)
        {
            // Font scale, using the same rule as the label and text box printers, so it is never
            // above 1.
            float x = (rateX < 1) ? rateX : (rateY > 1) ? 1 : rateY;

            bool isShowColumnHeader = false; //是否显示列标题
            BrickStringFormat stringFormat;
            float nColumnHeadHeight = 21; //列标题行高
            float nRowHeight = 21; //行高

            Font f, fCount;

            // The cast requires the grid's MainView to be a GridView.
            GridView gridView = (GridView)grd.MainView;
            f = gridView.ViewStylesInfo.Row.Font;
            fCount = gridView.ViewStylesInfo.HeaderPanel.Font;
            //计算可见列总宽度
            int nAllWith = 0;
            for (int c = 0; c < gridView.Columns.Count; c++)
            {
                if (gridView.Columns[c].VisibleIndex < 0)
                {
                    continue;
                }
                nAllWith += gridView.Columns[c].VisibleWidth;
            }

            // Positions are kept unscaled and are only multiplied by rateX and rateY when a cell's
            // bounds are built.
            float nPrintX = grd.Left + offX;
            float nPrintY = grd.Top + offY;

            if (gridView.ColumnPanelRowHeight > 0) nColumnHeadHeight = gridView.ColumnPanelRowHeight;
            if (!isShowColumnHeader) nColumnHeadHeight = 0;

            if (gridView.RowHeight > 0) nRowHeight = gridView.RowHeight + 1;

            // The grid font is set on the graphics before measuring, so the row heights below
            // are measured in the font the rows print in.
            g.Font = new Font(f.Name, f.Size * x);

            // One unscaled height per data row; a row grows in whole multiples of the base row
            // height when its text needs more lines.
            int[] arrRH = GetGridViewRowHeight(gridView, g, rateX, rateY);  //获取每行的高度

            int nHeight = 0;
            // Only data rows are printed. Hidden columns (VisibleIndex below 0) leave no gap,
            // because X only advances for printed cells.
            for (int r = 0; r < gridView.DataRowCount; r++)
            {
                nPrintX = grd.Left + offX;

                for (int c = 0; c < gridView.Columns.Count; c++)
                {
                    if (gridView.Columns[c].VisibleIndex < 0)
                    {
                        continue;
                    }
                    StringAlignment horzAlign = StringAlignment.Near;
                    // A column style's alignment wins; otherwise the named calc edit column is
                    // right-aligned, and all other text stays left-aligned.
                    if (gridView.Columns[c].Style != null)
                        horzAlign = gridView.Columns[c].Style.HorzAlignmentToStringAlignment(gridView.Columns[c].Style.HAlignment);
                    else if (gridView.Columns[c].ColumnEditName == "repositoryItemCalcEditData")
                        horzAlign = StringAlignment.Far;
                    // A new format for each cell keeps one column's alignment from carrying into
                    // the next.
                    stringFormat = new BrickStringFormat(StringFormatFlags.LineLimit, horzAlign, StringAlignment.Center);
                    g.StringFormat = stringFormat;
                    RectangleF bounds = new RectangleF(nPrintX * rateX, nPrintY * rateY, gridView.Columns[c].VisibleWidth * rateX, arrRH[r] * rateY);
                    // Display text is used, so values print formatted as the grid shows them, in
                    // black with all four borders.
                    g.DrawString(gridView.GetRowCellDisplayText(r, gridView.Columns[c]), Color.Black, bounds, BorderSide.All);
                    nPrintX += gridView.Columns[c].VisibleWidth;

                }
                nHeight += arrRH[r];
                nPrintY += arrRH[r];
            }

            // Returns the total unscaled height, which is the sum of all row heights.
            return nHeight;
        }


        /// <summary>
        /// 返回GRID的高度
        /// </summary>
        public static int GetGridControlHeight(GridView gridView)
        {
            // Assumes one line per row: 10 rows with RowHeight 20 give 210. Extra lines that
            // GetGridViewRowHeight adds for long text are not counted.
            return gridView.DataRowCount * (gridView.RowHeight + 1);
        }
        /// <summary>
        /// 返回GridView每行的高度
        /// </summary>
        private static int[] GetGridViewRowHeight(GridView grdv, BrickGraphics g, float rateX, float rateY)
        {
            // The base height is RowHeight plus 1, or 20 when RowHeight is not positive.
            float nRowHeight = 20;
            int[] RH = new int[grdv.DataRowCount];

            if (grdv.RowHeight > 0) nRowHeight = grdv.RowHeight + 1;

            for (int r = 0; r < grdv.DataRowCount; r++)
            {
                RH[r] = 0;
                int iRows = 1;
                // Every column in Columns is measured, using the font already set on the graph.
                for (int c = 0; c < grdv.Columns.Count; c++)
                {
                    SizeF size = g.MeasureString(grdv.GetRowCellDisplayText(r, grdv.Columns[c]));

                    // Lines needed = measured text width ÷ scaled column width, truncated, plus 1.
                    // For example, text 250 wide in a 100-wide column at rateX 1 needs 3 lines.
                    int iTemp = (int)(size.Width / (grdv.Columns[c].VisibleWidth * rateX)) + 1;

                    if (iTemp > iRows) iRows = iTemp;
                }
                // The base height is truncated to int before multiplying; for example, a base of
                // 21 and 3 lines give 63.
                RH[r] = (int)nRowHeight * iRows;
            }
            return RH;
        }

        #endregion

	}
}
