/*
 * Shows the detail table as a DevExpress grid bound to an in-memory DataTable with twelve fields,
 * six of them decimal, a footer sum for each of the two income columns, and a row for entering new
 * lines. Loading copies the saved DetailRows into the table. A cell edit numbers a new row, looks
 * up the type name for a type code, and asks the shared SB072Calculator to total the details into
 * the main table; Delete and ImportExcel end with the same totalling. Both the constructor and
 * LoadZenmetorControl hand gridView to the calculator as DetailView, so it always reads the latest
 * page. Save writes the current rows back, numbered from 1.
 */
namespace Bravotix.Qyd.Sbxm07.SB072
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07;
    using Bravotix.Qyd.Data.Zenmetor07.SB072;
    using Bravotix.Qyd.Util;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

    /// <summary>
    /// 房地产开发企业预缴土地增值税申报表（附表，FB072）：one row per house sold in the period, of the
    /// project chosen on the main table. For FormSB072 and SB072Calculator: the calculator
    /// reads its grid (DetailView: FWLX 房屋类型代码, Type 房屋类别, FWBH 房屋编号, MoneyIncome, InKindIncome)
    /// to check it and to total it into the main table, which it does after every change; the form
    /// deletes and imports rows through it and is told (UpdateToolBar) when deleting becomes possible.
    /// </summary>
    public class UserControlSB072FB : UserControlSBXMBase
    {
        /// <summary>
        /// Every constructor stores itself here, so Instance returns the page built most recently.
        /// </summary>
        private static UserControlSB072FB instance = null;
        /// <summary>
        /// fields and captions are parallel by index; numbers lists the fields typed decimal, and
        /// ImportExcel also uses it to decide which sheet cells must be numeric.
        /// </summary>
        private static readonly string[] fields = { "XH", "FWLX", "FWLXMC", "Type", "FWBH", "FWDZ", "JZMJ", "XSJG", "MoneyIncome", "InKindIncome", "LJHBSR", "LJSWSR" };
        private static readonly string[] captions = { "序号", "房屋类型代码", "房屋类型", "房屋类别(1普通2非普通3其他)", "房屋编号", "房屋地址", "建筑面积", "销售价格", "本期货币收入", "本期实物收入", "累计货币收入", "累计实物收入" };
        private static readonly string[] numbers = { "JZMJ", "XSJG", "MoneyIncome", "InKindIncome", "LJHBSR", "LJSWSR" };
        /// <summary>
        /// Data source of the grid; it tracks row state, which lets Save take only current rows.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Code/Name lookup filled by SB072Helper.LoadReportType, used to fill FWLXMC from FWLX.
        /// </summary>
        private DataTable reportTypes;
        private GridControl gridControl;
        private GridView gridView;
        private Label labelHead;
        private Label labelCA;
        /// <summary>
        /// True during the bulk fills of loading and importing, so CellValueChanged does no
        /// per-cell work then.
        /// </summary>
        private bool loading;

        /// <summary>主表的项目</summary>
        public string XMBH = string.Empty;
        public string XMMC = string.Empty;
        public string BABZ = string.Empty;
        /// <summary>可否删除当前行改变</summary>
        public event EventHandler UpdateToolBar;

        public UserControlSB072FB()
        {
            table = new DataTable("FB072");
            foreach (string field in fields)
                table.Columns.Add(field, Array.IndexOf(numbers, field) >= 0 ? typeof(decimal) : typeof(string));
            reportTypes = new DataTable();
            reportTypes.Columns.Add("Code", typeof(string));
            reportTypes.Columns.Add("Name", typeof(string));
            SB072Helper.LoadReportType(reportTypes);
            Label title = new Label();
            title.Text = Title;
            title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(0, 4, 1000, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 1000, 20);
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = 80;
                // Sequence number and type name are filled by code, so the user cannot edit them.
                if (fields[i] == "XH" || fields[i] == "FWLXMC")
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                if (fields[i] == "MoneyIncome" || fields[i] == "InKindIncome")
                {
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.FieldName = fields[i];
                }
                gridView.Columns.Add(column);
            }
            gridView.OptionsView.ShowFooter = true;
            // The new-item row lets the user add houses directly in the grid; its first value
            // reaches CellValueChanged, where the row gets its number.
            gridView.OptionsView.ShowNewItemRow = true;
            gridControl.DataSource = table;
            gridControl.SetBounds(0, 60, 1000, 320);
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
            labelCA = new Label();
            labelCA.SetBounds(0, 386, 600, 36);
            panelContent.Controls.Add(title);
            panelContent.Controls.Add(labelHead);
            panelContent.Controls.Add(gridControl);
            panelContent.Controls.Add(labelCA);
            Size = new Size(1030, 440);
            instance = this;
            // Makes this grid the one the calculator reads as soon as the page exists.
            SB072Calculator.Instance.DetailView = gridView;
        }

        /// <summary>最近创建的附表页（窗体的页）</summary>
        public static UserControlSB072FB Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlSB072FB();
                return instance;
            }
        }

        public override string Title
        {
            get { return "房地产开发企业预缴土地增值税申报表(附表)"; }
        }

        protected override string XSLKey
        {
            get { return "FB072"; }
        }

        /// <summary>有可删除的当前行</summary>
        public bool EnableDelete
        {
            // False when the grid is read-only or when the focused handle maps to no data row,
            // such as the new-item row or no focus at all.
            get { return gridView.OptionsBehavior.Editable && gridView.GetDataRow(gridView.FocusedRowHandle) != null; }
        }

        private void RaiseUpdateToolBar()
        {
            if (UpdateToolBar != null)
                UpdateToolBar(this, EventArgs.Empty);
        }

        /// <summary>保存过的附表填回表格，然后合计到主表</summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Registered again on every load, since a later page construction may have replaced
            // the calculator's view.
            SB072Calculator.Instance.DetailView = gridView;
            loading = true;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            // Old rows are cleared first; XH keeps the saved Index text as is.
            table.Rows.Clear();
            SB072 data = ZenmetorData as SB072;
            if (data != null && data.Body != null && data.Body.Detail != null && data.Body.Detail.DetailRows != null)
                foreach (DetailRow detail in data.Body.Detail.DetailRows)
                {
                    DataRow row = table.NewRow();
                    row["XH"] = detail.Index;
                    row["FWLX"] = detail.ReportType;
                    row["FWLXMC"] = detail.ReportTypeName;
                    row["Type"] = detail.HouseType;
                    row["FWBH"] = detail.HouseID;
                    row["FWDZ"] = detail.Address;
                    row["JZMJ"] = StaticLib.ToDecimal(detail.Size);
                    row["XSJG"] = StaticLib.ToDecimal(detail.Price);
                    row["MoneyIncome"] = StaticLib.ToDecimal(detail.MoneyIncome);
                    row["InKindIncome"] = StaticLib.ToDecimal(detail.InKindIncome);
                    row["LJHBSR"] = StaticLib.ToDecimal(detail.EndingMoneyIncome);
                    row["LJSWSR"] = StaticLib.ToDecimal(detail.EndingInKindIncome);
                    table.Rows.Add(row);
                }
            // Rows can be edited, added and deleted only for a declaration in the ToSend folder.
            gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridControl.RefreshDataSource();
            loading = false;
            RaiseUpdateToolBar();
        }

        /// <summary>新行编序号；房屋类型代码带出名称；收入或类别改变则合计到主表</summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (loading)
                return;
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            // A row without a number gets the table's current row count as text.
            if (row["XH"] == DBNull.Value)
                row["XH"] = table.Rows.Count.ToString();
            if (e.Column.FieldName == "FWLX")
            {
                // Doubling single quotes keeps a code containing ' from breaking the Select
                // filter; an unknown code clears the type name to DBNull.
                DataRow[] types = reportTypes.Select("Code='" + (row["FWLX"] as string ?? string.Empty).Replace("'", "''") + "'");
                row["FWLXMC"] = types.Length > 0 ? types[0]["Name"] : DBNull.Value;
            }
            // Only type code, class and the two incomes affect the main table's totals; other
            // fields just mark the data as changed.
            if (e.Column.FieldName == "FWLX" || e.Column.FieldName == "Type" || e.Column.FieldName == "MoneyIncome" || e.Column.FieldName == "InKindIncome")
                SB072Calculator.Instance.CalculateDetailSum();
            TrigZenmetorChangedEvent();
            RaiseUpdateToolBar();
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RaiseUpdateToolBar();
        }

        /// <summary>删除当前行</summary>
        public void Delete()
        {
            if (!EnableDelete)
                return;
            // The row is removed through the view, then the totals are redone without it.
            gridView.DeleteRow(gridView.FocusedRowHandle);
            SB072Calculator.Instance.CalculateDetailSum();
            RaiseUpdateToolBar();
        }

        /// <summary>
        /// 从Excel导入附表：the first sheet (房屋类型代码, 房屋类别, 房屋编号, 房屋地址, 建筑面积, 销售价格,
        /// 本期货币收入, 本期实物收入, a heading row first) through the Jet OLE DB provider; rows with an
        /// amount that is not a number are listed in FormImportResult.
        /// </summary>
        public void ImportExcel(string fileName)
        {
            DataTable sheet = new DataTable();
            // With HDR=YES the first sheet row is taken as headings, and with IMEX=1 mixed columns
            // are read as text.
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"");
            try
            {
                connection.Open();
                DataTable schema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Only the first table in the schema listing is read.
                new OleDbDataAdapter("SELECT * FROM [" + schema.Rows[0]["TABLE_NAME"] + "]", connection).Fill(sheet);
            }
            catch (Exception ex)
            {
                StaticLib.WrtieErrorLog(ex.ToString());
                MessageBox.Show(this, "读取Excel文件失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The connection is closed on both paths; on failure the table is left unchanged.
                connection.Close();
            }
            // Sheet columns map to these fields by position; further sheet columns are ignored,
            // and a sheet with fewer leaves the remaining fields empty.
            string[] columns = { "FWLX", "Type", "FWBH", "FWDZ", "JZMJ", "XSJG", "MoneyIncome", "InKindIncome" };
            ArrayList errors = new ArrayList();
            loading = true;
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                DataRow row = table.NewRow();
                string error = string.Empty;
                for (int column = 0; column < columns.Length && column < sheet.Columns.Count; column++)
                {
                    // An empty cell becomes an empty string before any test.
                    string text = sheet.Rows[i][column] == DBNull.Value ? string.Empty : sheet.Rows[i][column].ToString().Trim();
                    // Text fields are stored as read; a non-empty amount that is not a number adds
                    // that field's caption to the row's error text instead of a value.
                    if (Array.IndexOf(numbers, columns[column]) < 0)
                        row[columns[column]] = text;
                    else if (text.Length > 0 && !StaticLib.IsNumber(text))
                        error += captions[Array.IndexOf(fields, columns[column])] + "应为数值型 ";
                    else
                        row[columns[column]] = StaticLib.ToDecimal(text);
                }
                if (error.Length > 0)
                {
                    // i + 2 is the sheet row number because the heading is row 1, so data row 0 is
                    // reported as row 2; a row with any bad amount is left out entirely.
                    errors.Add(new DictionaryEntry(i + 2, "第" + (i + 2) + "行：" + error));
                    continue;
                }
                // Continues the numbering, so with five rows already in the table the new one is
                // "6".
                row["XH"] = (table.Rows.Count + 1).ToString();
                // Fills the type name like the cell handler, except that an unknown code leaves
                // the name empty.
                DataRow[] types = reportTypes.Select("Code='" + (row["FWLX"] as string).Replace("'", "''") + "'");
                if (types.Length > 0)
                    row["FWLXMC"] = types[0]["Name"];
                table.Rows.Add(row);
            }
            // One refresh and one total are done after all rows, instead of one per cell.
            loading = false;
            gridControl.RefreshDataSource();
            SB072Calculator.Instance.CalculateDetailSum();
            // Errors are shown after the valid rows have already been added.
            if (errors.Count > 0)
            {
                FormImportResult result = new FormImportResult();
                result.ErrorList = errors;
                result.ShowDialog(this);
            }
            RaiseUpdateToolBar();
        }

        public override void PostEditor()
        {
            // Commits any open cell editor and the current row into the table, so saving and
            // checking see the last typed value.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        /// <summary>写入附表</summary>
        public override void Save(object sender)
        {
            SB072 data = sender as SB072;
            // Detail is rebuilt from scratch; CurrentRows excludes deleted rows, and Index is
            // renumbered 1..n regardless of XH.
            data.Body.Detail = new Detail();
            data.Body.Detail.DataHead = new FbHead();
            data.Body.Detail.DataHead.FBDM = "FB072";
            ArrayList rows = new ArrayList();
            foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                DetailRow detail = new DetailRow();
                detail.Index = (rows.Count + 1).ToString();
                detail.ReportType = row["FWLX"] as string;
                detail.ReportTypeName = row["FWLXMC"] as string;
                detail.HouseType = row["Type"] as string;
                detail.HouseID = row["FWBH"] as string;
                detail.Address = row["FWDZ"] as string;
                // Numbers are saved as their ToString text, and an empty cell (DBNull) becomes an
                // empty string.
                detail.Size = row["JZMJ"].ToString();
                detail.Price = row["XSJG"].ToString();
                detail.MoneyIncome = row["MoneyIncome"].ToString();
                detail.InKindIncome = row["InKindIncome"].ToString();
                detail.EndingMoneyIncome = row["LJHBSR"].ToString();
                detail.EndingInKindIncome = row["LJSWSR"].ToString();
                rows.Add(detail);
            }
            data.Body.Detail.DetailRows = (DetailRow[])rows.ToArray(typeof(DetailRow));
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        public override Point CALocation
        {
            // Places the caption area at x = 600 on the label's line.
            get { return new Point(600, labelCA.Top); }
        }
    }
}
