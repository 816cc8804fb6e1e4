/*
 * Holds the detail page of the listed-company dividend return as a singleton control. Its
 * DataTable of lines, with decimal amount columns, is bound to a grid that can print itself. Every
 * edit to an input column raises ColumnChanged, which reruns Calculate on that row. Rows come from
 * the saved return in LoadZenmetorControl or from an Excel sheet in ImportExcel. Check must pass
 * before Save writes them back as strings, and Delete renumbers the remaining rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB075
{
    /// <summary>
    /// 扣缴个人所得税报告表附表（上市公司派发股息红利明细）：one line per dividend paid to a
    /// shareholder. Rules: 折合人民币金额 = 外币金额 × 外汇牌价; 人民币合计 = 人民币金额 + 折合人民币金额;
    /// 应纳税所得额 = 人民币合计 × 计税比例（1、0.5、0.25 …，名称为其百分数）; 扣缴所得税额 = 应纳税所得额 ×
    /// 税率 20%（股息红利所得，品目0730）. Check refuses a save with no line, a line without the
    /// taxpayer's code or the income period, or a ratio outside (0, 1].
    /// </summary>
    public class UserControlKJGRSDSFB : UserControlSBXMBase
    {
        /// <summary>
        /// fbTable_TableNewRow stamps these values on every new row, and Calculate and Save rewrite
        /// SL each time, so every line is withheld at 20% under this one item.
        /// </summary>
        public const string ZSPMDM = "0730";
        public const string SDXM = "股息红利所得";
        public const decimal SL = 0.2m;
        private static UserControlKJGRSDSFB instance;
        private DataTable fbTable;
        private DataTable hbTable;
        private DataGridView grid;
        private Label labelSsq;
        private Label labelCA;
        /// <summary>
        /// True only while Calculate writes a row, so the ColumnChanged events raised by its own
        /// assignments return at once instead of recursing.
        /// </summary>
        private bool calculating;

        /// <summary>
        /// Columns and Captions are parallel arrays: Captions[i] is the header of Columns[i]. Both
        /// must keep the same length and order, and every column the grid binds must appear in
        /// Columns for the header lookup to succeed.
        /// </summary>
        private static readonly string[] Columns = { "XH", "SSGSJC", "GPDM", "NSRBM", "ZSPMDM", "SDXM", "SDQJ", "RMBJE", "WBBZDM", "WBJE", "WHPJ",
            "ZHRMBJE", "RMBHJ", "JSBL", "JSBLMC", "YNSSDE", "SL", "KJSDSE" };
        private static readonly string[] Captions = { "序号", "上市公司简称", "股票代码", "纳税人编码", "征收品目", "所得项目", "所得期间", "人民币金额", "外币币种", "外币金额", "外汇牌价",
            "折合人民币金额", "人民币合计", "计税比例", "计税比例名称", "应纳税所得额", "税率", "扣缴所得税额" };
        /// <summary>
        /// These columns are created as decimal, ImportExcel converts them with ToDecimal, and
        /// Value casts them to decimal, so only names listed here may be passed to Value.
        /// </summary>
        private static readonly string[] Amounts = { "RMBJE", "WBJE", "WHPJ", "ZHRMBJE", "RMBHJ", "JSBL", "YNSSDE", "SL", "KJSDSE" };
        /// <summary>
        /// Columns the code fills itself: the grid shows them read-only, and edits to them do not
        /// start a recalculation.
        /// </summary>
        private static readonly string[] Calculated = { "XH", "ZSPMDM", "SDXM", "ZHRMBJE", "RMBHJ", "JSBLMC", "YNSSDE", "SL", "KJSDSE" };

        /// <summary>唯一的实例（设为null后重新创建）</summary>
        public static UserControlKJGRSDSFB Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlKJGRSDSFB();
                return instance;
            }
            set { instance = value; }
        }

        public UserControlKJGRSDSFB()
        {
            Size = new Size(1000, 480);
            fbTable = new DataTable("FB");
            foreach (string column in Columns)
                fbTable.Columns.Add(column, Array.IndexOf(Amounts, column) >= 0 ? typeof(decimal) : typeof(string));
            // Every edit to a non-calculated column reaches Calculate through ColumnChanged, and
            // every row made with NewRow gets its fixed values through TableNewRow.
            fbTable.ColumnChanged += new DataColumnChangeEventHandler(fbTable_ColumnChanged);
            fbTable.TableNewRow += new DataTableNewRowEventHandler(fbTable_TableNewRow);
            hbTable = new DataTable("HB");
            hbTable.Columns.Add("BZ_DM", typeof(string));
            hbTable.Columns.Add("WBMC", typeof(string));
            foreach (string[] hb in new string[][] { new string[] { "840", "美元" }, new string[] { "344", "港币" }, new string[] { "978", "欧元" },
                new string[] { "392", "日元" }, new string[] { "826", "英镑" } })
                hbTable.Rows.Add(hb);

            Label title = new Label();
            title.Text = "扣缴个人所得税报告表附表（上市公司派发股息红利）";
            title.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(10, 6, 960, 30);
            labelSsq = new Label();
            labelSsq.SetBounds(10, 40, 600, 20);
            // A PrintedGrid rather than a plain DataGridView, so the printer can ask the grid to
            // draw its own rows.
            grid = new PrintedGrid();
            grid.Name = "gridFB";
            grid.SetBounds(10, 64, 960, 390);
            grid.DataSource = fbTable;
            // The grid generates its columns when it is bound, so headers and read-only flags can
            // only be set once binding completes; this handler runs again after every rebinding.
            grid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grid_DataBindingComplete);
            labelCA = new Label();
            labelCA.SetBounds(10, 456, 960, 24);
            panelContent.Controls.AddRange(new Control[] { title, labelSsq, grid, labelCA });
        }

        /// <summary>签名后显示签名串的标签（保存时 GetCASignItem 写入）</summary>
        protected override Label caLabel
        {
            get { return labelCA; }
        }

        /// <summary>明细行</summary>
        public DataTable FbTable
        {
            get { return fbTable; }
        }

        /// <summary>外币币种代码表（BZ_DM、WBMC）</summary>
        public DataTable HbTable
        {
            get { return hbTable; }
        }

        private void grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.HeaderText = Captions[Array.IndexOf(Columns, column.DataPropertyName)];
                column.ReadOnly = Array.IndexOf(Calculated, column.DataPropertyName) >= 0;
            }
        }

        #region 计算
        private void fbTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Runs inside NewRow, whether the grid's new row, LoadZenmetorControl or ImportExcel
            // made the row, so the fixed values are present before any input. JSBL starts at 1,
            // which taxes the whole amount unless another ratio is given.
            e.Row["ZSPMDM"] = ZSPMDM;
            e.Row["SDXM"] = SDXM;
            e.Row["SL"] = SL;
            e.Row["JSBL"] = 1m;
        }

        private void fbTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Skips edits to calculated columns and the writes made by Calculate itself; any other
            // column change recomputes the whole row.
            if (calculating || Array.IndexOf(Calculated, e.Column.ColumnName) >= 0)
                return;
            Calculate(e.Row);
        }

        private static decimal Value(DataRow row, string column)
        {
            // An empty cell counts as 0, so a line with only a yuan amount computes with WBJE and
            // WHPJ both zero.
            return row[column] == DBNull.Value ? 0 : (decimal)row[column];
        }

        /// <summary>按规则计算一行</summary>
        private void Calculate(DataRow row)
        {
            // Each step reads the column written by the step before, so the order matters.
            // Example: RMBJE 500, WBJE 1000, WHPJ 0.9128 and JSBL 0.5 give ZHRMBJE 912.80, RMBHJ
            // 1412.80, JSBLMC 50%, YNSSDE 706.40 and KJSDSE 141.28.
            calculating = true;
            try
            {
                row["ZHRMBJE"] = Math.Round(Value(row, "WBJE") * Value(row, "WHPJ"), 2);
                row["RMBHJ"] = Value(row, "RMBJE") + Value(row, "ZHRMBJE");
                // Invariant culture keeps a point as the decimal separator, and 0.## drops
                // trailing zeros: 1 gives 100%, 0.25 gives 25% and 0.125 gives 12.5%.
                row["JSBLMC"] = (Value(row, "JSBL") * 100).ToString("0.##", CultureInfo.InvariantCulture) + "%";
                row["YNSSDE"] = Math.Round(Value(row, "RMBHJ") * Value(row, "JSBL"), 2);
                row["SL"] = SL;
                row["KJSDSE"] = Math.Round(Value(row, "YNSSDE") * SL, 2);
                // A row made by NewRow but not yet added has no index, so its XH waits for the
                // Calculate call made after Rows.Add. Otherwise XH is the row's 1-based position,
                // so the third row gets 3.
                if (row.RowState != DataRowState.Detached)
                    row["XH"] = (fbTable.Rows.IndexOf(row) + 1).ToString();
            }
            finally
            {
                // Reset in finally so a failing cast or assignment does not leave recalculation
                // switched off for every later edit.
                calculating = false;
            }
        }
        #endregion

        #region 装载
        /// <summary>读入申报表的明细行（ZenmetorData），已发送的只读</summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Old lines are dropped first, so loading twice never doubles them; a missing return
            // or a null Datafb leaves the table empty.
            fbTable.Rows.Clear();
            DividendReturn data = ZenmetorData as DividendReturn;
            if (data != null && data.Datafb != null)
                foreach (DatafbRow line in data.Datafb)
                {
                    DataRow row = fbTable.NewRow();
                    row["SSGSJC"] = line.CompanyShortName;
                    row["GPDM"] = line.StockCode;
                    row["NSRBM"] = line.TaxpayerCode;
                    row["SDQJ"] = line.IncomePeriod;
                    row["RMBJE"] = StaticLib.ToDecimal(line.RMBJE);
                    row["WBBZDM"] = line.ForeignCurrencyCode;
                    row["WBJE"] = StaticLib.ToDecimal(line.ForeignAmount);
                    row["WHPJ"] = StaticLib.ToDecimal(line.ExchangeRate);
                    row["JSBL"] = StaticLib.ToDecimal(line.TaxRatio);
                    fbTable.Rows.Add(row);
                    Calculate(row);
                }
            // The label shows the month before SBNY, the same month LoadZenmetorFile uses as its
            // default period. It is written with the year, 年, the unpadded month and 月.
            DateTime ssq = NsrEnvironment.SBNY.AddMonths(-1);
            labelSsq.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    税款所属期：" + ssq.ToString("yyyy年M月");
            // Only a return in the ToSend folder can be edited; in any other folder the grid is
            // read-only and rows cannot be added or deleted.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            grid.ReadOnly = !editable;
            grid.AllowUserToAddRows = editable;
            grid.AllowUserToDeleteRows = editable;
        }
        #endregion

        #region 审核与保存
        /// <summary>保存前的审核，不通过时提示并返回false</summary>
        public bool Check()
        {
            // Commits a cell still being edited, so its value and the recalculation it triggers
            // are in the table before the checks read it.
            grid.EndEdit();
            if (fbTable.Rows.Count == 0)
            {
                MessageBox.Show(this, "无可保存数据！", "提示");
                return false;
            }
            // Stops at the first bad row and reports it by its 1-based number, checking code, then
            // period, then ratio. An empty ratio reads as 0 and fails, 1 passes and 1.5 fails.
            for (int i = 0; i < fbTable.Rows.Count; i++)
            {
                DataRow row = fbTable.Rows[i];
                string message = null;
                if (row["NSRBM"].ToString().Trim().Length == 0)
                    message = "第" + (i + 1) + "行的纳税人编码不能为空！";
                else if (row["SDQJ"].ToString().Trim().Length == 0)
                    message = "第" + (i + 1) + "行的所得期间不能为空！";
                else if (Value(row, "JSBL") <= 0 || Value(row, "JSBL") > 1)
                    message = "第" + (i + 1) + "行的计税比例应大于0且不大于1！";
                if (message != null)
                {
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>明细行写入申报表</summary>
        public void Save(DividendReturn obj)
        {
            // Recalculates each row first so the stored results and XH match the current inputs
            // and row order. Amounts are written with two decimals, WHPJ and JSBL with up to four
            // (0.91280 becomes 0.9128), and SL as 0.2.
            ArrayList lines = new ArrayList();
            foreach (DataRow row in fbTable.Rows)
            {
                Calculate(row);
                DatafbRow line = new DatafbRow();
                line.SeqNo = row["XH"].ToString();
                line.CompanyShortName = row["SSGSJC"].ToString();
                line.StockCode = row["GPDM"].ToString();
                line.TaxpayerCode = row["NSRBM"].ToString();
                line.ProductCode = row["ZSPMDM"].ToString();
                line.IncomePeriod = row["SDQJ"].ToString();
                line.RMBJE = Value(row, "RMBJE").ToString("0.00");
                line.ForeignCurrencyCode = row["WBBZDM"].ToString();
                line.ForeignAmount = Value(row, "WBJE").ToString("0.00");
                line.ExchangeRate = Value(row, "WHPJ").ToString("0.####");
                line.CnyConverted = Value(row, "ZHRMBJE").ToString("0.00");
                line.CnyTotal = Value(row, "RMBHJ").ToString("0.00");
                line.TaxRatio = Value(row, "JSBL").ToString("0.####");
                line.TaxRatioName = row["JSBLMC"].ToString();
                line.YNSSDE = Value(row, "YNSSDE").ToString("0.00");
                line.TaxRateValue = SL.ToString("0.##");
                line.WithheldTax = Value(row, "KJSDSE").ToString("0.00");
                lines.Add(line);
            }
            // Replaces the return's Datafb as a whole, so lines deleted from the table also
            // disappear from the return.
            obj.Datafb = (DatafbRow[])lines.ToArray(typeof(DatafbRow));
        }

        /// <summary>删除当前行</summary>
        public void Delete()
        {
            // There is nothing to delete when no row is current or the current row is the grid's
            // empty new-row placeholder.
            if (grid.CurrentRow == null || grid.CurrentRow.IsNewRow || fbTable.Rows.Count == 0)
            {
                MessageBox.Show(this, "请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, "确定要删除选中的记录吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            fbTable.Rows.RemoveAt(grid.CurrentRow.Index);
            // Recalculating every remaining row renumbers XH from 1 with no gaps.
            foreach (DataRow row in fbTable.Rows)
                Calculate(row);
        }
        #endregion

        #region 导入
        /// <summary>
        /// 从Excel导入：the first sheet, through the Jet OLE DB provider, from its second row on, columns
        /// 上市公司简称、股票代码、纳税人编码、所得期间、人民币金额、外币币种、外币金额、外汇牌价、计税比例.
        /// </summary>
        public void ImportExcel(string fileName)
        {
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @";Extended Properties=""Excel 8.0;IMEX=1""";
            DataTable sheet = new DataTable();
            try
            {
                using (OleDbConnection conn = new OleDbConnection(connectionString))
                {
                    conn.Open();
                    DataTable sheets = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + sheets.Rows[0]["TABLE_NAME"] + "]", conn);
                    adapter.Fill(sheet);
                }
            }
            catch (Exception e)
            {
                StaticLib.WrtieErrorLog(e.ToString());
                MessageBox.Show(this, "导入失败：" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fbTable.Rows.Clear();
            string[] columns = { "SSGSJC", "GPDM", "NSRBM", "SDQJ", "RMBJE", "WBBZDM", "WBJE", "WHPJ", "JSBL" };
            // Reading starts at the second row of the filled sheet table; each line is built the
            // same way as one loaded from the return.
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                DataRow row = fbTable.NewRow();
                // Cells map to fields by position. A sheet with fewer columns leaves the remaining
                // fields at their TableNewRow defaults (JSBL 1) or empty, and extra columns are
                // ignored.
                for (int c = 0; c < columns.Length && c < sheet.Columns.Count; c++)
                {
                    if (Array.IndexOf(Amounts, columns[c]) >= 0)
                        row[columns[c]] = StaticLib.ToDecimal(sheet.Rows[i][c]);
                    else
                        row[columns[c]] = sheet.Rows[i][c].ToString().Trim();
                }
                fbTable.Rows.Add(row);
                Calculate(row);
            }
        }
        #endregion

        #region 打印
        public void Print()
        {
            ReportPrint();
        }

        public void PrintPreview()
        {
            ReportPrintPreview();
        }
        #endregion

        protected override string XSLKey
        {
            get { return "SB075"; }
        }

        public override void SortControls()
        {
            SortControls(0);
        }
        /// <summary>
        /// 明细表格：the printer draws only the controls it knows (labels, panels, DevExpress grids) and
        /// asks any other control that implements ICustomPrintControl to draw itself, so this grid draws
        /// its header and rows, its columns narrowed to the grid's width.
        /// </summary>
        private class PrintedGrid : DataGridView, Bravotix.Qyd.Print.ICustomPrintControl
        {
            /// <summary>
            /// Widths are scaled by fit so that all visible columns fit the control's width, while
            /// vertical positions use zoom alone. Example: visible columns totalling 1200 on a grid
            /// 960 wide at zoom 1 give fit 0.8; if the columns already fit, fit equals zoom.
            /// </summary>
            public void Print(Point location, float zoom, DevExpress.XtraPrinting.BrickGraphics graphics)
            {
                float columns = 0;
                foreach (DataGridViewColumn column in Columns)
                    if (column.Visible)
                        columns += column.Width;
                float fit = columns > Width ? zoom * Width / columns : zoom;
                graphics.Font = new Font(Font.Name, Font.Size * fit * 3.5f);
                float y = (Top + location.Y) * zoom;
                // The header row is drawn first, at the grid's own position plus the given offset,
                // and each data row follows below it.
                PrintRow(graphics, (Left + location.X) * zoom, y, ColumnHeadersHeight * zoom, fit, null);
                y += ColumnHeadersHeight * zoom;
                foreach (DataGridViewRow row in Rows)
                    if (!row.IsNewRow)
                    {
                        PrintRow(graphics, (Left + location.X) * zoom, y, row.Height * zoom, fit, row);
                        y += row.Height * zoom;
                    }
            }

            private void PrintRow(DevExpress.XtraPrinting.BrickGraphics graphics, float x, float y, float height, float fit, DataGridViewRow row)
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (!column.Visible)
                        continue;
                    // A null row means the header, printed from the column captions; data cells
                    // print their formatted values.
                    string text = row == null ? column.HeaderText : Convert.ToString(row.Cells[column.Index].FormattedValue);
                    // Each cell is a bordered box as wide as its scaled column, and x then moves
                    // right by that width.
                    graphics.DrawString(text, Color.Black, new RectangleF(x, y, column.Width * fit, height), DevExpress.XtraPrinting.BorderSide.All);
                    x += column.Width * fit;
                }
            }
        }
    }
}
