/*
 * Keeps the rows in an untyped DataTable bound to a DevExpress grid, with an account column ahead
 * of the SB069Row fields and decimal columns for the three amounts. LoadZenmetorData fills the
 * table from the saved rows and tags each with the current account. Edits, Import and Delete
 * change the table and raise the change event. Save picks one account's rows, copies their values
 * back into SB069Row fields by reflection and renumbers XH, so each account's return is numbered
 * from 1. Names in fields must match public fields of SB069Row, and the table's column order must
 * match the Excel sheet's.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB069;
using SB069Data = Bravotix.Qyd.Data.Zenmetor07.SB069.SB069;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.SB069
{
    /// <summary>
    /// SB069申报表页：one row per house whose tax was collected (SB069Row), for the account
    /// (电子报税帐户号) it is filed under. In FormSB069 the rows are typed in or imported
    /// from an Excel sheet that holds the rows of several accounts (Import returns their numbers,
    /// the form then saves one return into each account's outbox through Save), and the return's
    /// tax is the sum of the collected tax (实征税额).
    /// </summary>
    public class UserControlSB069 : UserControlSBXMBase
    {
        /// <summary>SB069Row的字段，依次为表格的列（帐户号列在前）</summary>
        private static readonly string[] fields = new string[] { "XH", "LSH", "FWDZ", "FCZBH", "FZRQ", "CQRZJLX", "CQRZJHM", "DZSFSQQQ", "DZSFSSQZ", "NYNSE", "BQYNSE", "SSSE", "DZYWLSH", "DZRQ", "ZSPMDM" };
        /// <summary>
        /// Runs parallel to fields: captions[i] titles fields[i], which sits at table column i + 1
        /// because the account column comes first.
        /// </summary>
        private static readonly string[] captions = new string[] { "序号", "流水号", "房屋地址", "房产证编号", "房产证核发日期", "产权人证件类型", "产权人证件号码", "代征税费所属期起", "代征税费所属期止", "年应纳税额", "本期应纳税额", "实征税额", "代征代扣客户编号", "代征日期", "代征项目类型代码" };
        /// <summary>金额列</summary>
        private static readonly string[] amounts = new string[] { "NYNSE", "BQYNSE", "SSSE" };
        /// <summary>
        /// The account lives only in the table and the grid. Save uses it to choose rows and never
        /// writes it into SB069Row.
        /// </summary>
        private const string AccountField = "DZBSZHH";
        private Label labelTitle;
        private Label labelHead;
        private Label labelCA;
        private GridControl gridControl;
        private GridView gridView;
        /// <summary>
        /// Column 0 is the account, followed by fields in order. Import addresses columns by
        /// position, so this order must not change.
        /// </summary>
        private DataTable table;

        public UserControlSB069()
        {
            table = new DataTable("SB069");
            table.Columns.Add(AccountField, typeof(string));
            // Amount columns are decimal so the footer sums and Save's (decimal) cast work; the
            // rest are strings.
            foreach (string field in fields)
                table.Columns.Add(field, Array.IndexOf(amounts, field) >= 0 ? typeof(decimal) : typeof(string));
            labelTitle = new Label();
            labelTitle.Text = "个人住房房产税代征明细申报表";
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 960, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 960, 20);
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            // VisibleIndex follows the table order, putting the account first.
            gridView.Columns.Add(Column(AccountField, "电子报税帐户号", 0));
            for (int i = 0; i < fields.Length; i++)
                gridView.Columns.Add(Column(fields[i], captions[i], i + 1));
            gridControl.DataSource = table;
            gridControl.SetBounds(0, 60, 960, 360);
            gridView.OptionsView.ShowFooter = true;
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            labelCA = new Label();
            labelCA.SetBounds(0, 426, 600, 36);
            panelContent.Controls.Add(labelTitle);
            panelContent.Controls.Add(labelHead);
            panelContent.Controls.Add(gridControl);
            panelContent.Controls.Add(labelCA);
            Size = new Size(990, 490);
        }

        private static GridColumn Column(string field, string caption, int index)
        {
            GridColumn column = new GridColumn();
            column.FieldName = field;
            column.Caption = caption;
            column.VisibleIndex = index;
            column.Width = 90;
            // Amount columns get a footer sum, which appears because ShowFooter is set in the
            // constructor.
            if (Array.IndexOf(amounts, field) >= 0)
            {
                column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                column.SummaryItem.FieldName = field;
                column.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            }
            return column;
        }

        /// <summary>把保存的申报数据装入表格（属于本帐户）</summary>
        public override void LoadZenmetorData()
        {
            // Clears earlier or imported rows before loading.
            table.Rows.Clear();
            SB069Data data = ZenmetorData as SB069Data;
            if (data != null && data.Body != null && data.Body.DataRows != null)
                foreach (SB069Row row in data.Body.DataRows)
                {
                    DataRow dataRow = table.NewRow();
                    // Saved rows carry no account, so each is tagged with the current one.
                    dataRow[AccountField] = NsrEnvironment.Dzbszhh;
                    foreach (string field in fields)
                    {
                        string value = typeof(SB069Row).GetField(field).GetValue(row) as string;
                        // Amount text is converted to decimal to fit the column type.
                        dataRow[field] = Array.IndexOf(amounts, field) >= 0 ? (object)StaticLib.ToDecimal(value) : value;
                    }
                    table.Rows.Add(dataRow);
                }
            // Marks the loaded rows Unchanged. Save reads CurrentRows, which include them, so they
            // are saved again with the edits.
            table.AcceptChanges();
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            // The grid is editable only in the outbox.
            gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridControl.RefreshDataSource();
        }

        /// <summary>新录入的行属于本帐户，序号接着编</summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow row = gridView.GetDataRow(e.RowHandle);
            // There is nothing to tag for a handle without a data row.
            if (row == null)
                return;
            if (row[AccountField] == DBNull.Value)
                row[AccountField] = NsrEnvironment.Dzbszhh;
            // XH is only a display number here; Save renumbers the rows.
            if (row["XH"] == DBNull.Value)
                row["XH"] = table.Rows.Count.ToString();
            TrigZenmetorChangedEvent();
        }

        /// <summary>
        /// 导入：reads the first sheet of an Excel file (帐户号 then the columns of the grid, a
        /// heading row first) through the Jet OLE DB provider. Rows of good shape replace the grid;
        /// the others are listed in FormImportResult. Returns the accounts of the imported rows, or
        /// null when nothing was imported.
        /// </summary>
        public ArrayList Import()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel文件(*.xls)|*.xls";
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return null;
            DataTable sheet = new DataTable();
            // HDR=YES takes the first sheet row as headings. IMEX=1 reads mixed columns as text,
            // which is why amounts are tested with IsNumber below.
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dlg.FileName + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"");
            try
            {
                connection.Open();
                DataTable schema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Only the first table the schema lists is read.
                OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + schema.Rows[0]["TABLE_NAME"] + "]", connection);
                adapter.Fill(sheet);
            }
            catch (Exception ex)
            {
                StaticLib.WrtieErrorLog(ex.ToString());
                MessageBox.Show(this, "读取Excel文件失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // The connection is closed on every path, including the early return after a
                // failed read.
                connection.Close();
            }
            ArrayList accounts = new ArrayList();
            ArrayList errors = new ArrayList();
            // The grid is cleared only after the file has been read, so a failed read leaves it
            // intact. From here on, rows with errors are dropped rather than kept from before.
            table.Rows.Clear();
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                DataRow source = sheet.Rows[i];
                DataRow row = table.NewRow();
                string error = string.Empty;
                // Sheet column k maps to table column k, so at most fields.Length + 1 columns are
                // read, and a narrower sheet leaves the later columns DBNull.
                for (int column = 0; column <= fields.Length && column < sheet.Columns.Count; column++)
                {
                    // Blank cells become empty text, and all text is trimmed.
                    string text = source[column] == DBNull.Value ? string.Empty : source[column].ToString().Trim();
                    string field = table.Columns[column].ColumnName;
                    // A non-blank amount must pass IsNumber. The message uses captions[column - 1]
                    // because column 0 is the account, which has no caption entry.
                    if (Array.IndexOf(amounts, field) < 0)
                        row[column] = text;
                    else if (text.Length > 0 && !StaticLib.IsNumber(text))
                        error += captions[column - 1] + "应为数值型 ";
                    else
                        row[column] = StaticLib.ToDecimal(text);
                }
                // A row whose account was read as empty text is rejected.
                if (row[AccountField] as string == string.Empty)
                    error += "电子报税帐户号不能为空 ";
                if (error.Length > 0)
                {
                    // Errors are keyed by the spreadsheet row number: data row i is sheet row i +
                    // 2 because of the heading row, so the first data row is reported as row 2.
                    errors.Add(new DictionaryEntry(i + 2, "第" + (i + 2) + "行：" + error));
                    continue;
                }
                table.Rows.Add(row);
                // Each account is listed once, in the order first met.
                if (!accounts.Contains(row[AccountField]))
                    accounts.Add(row[AccountField]);
            }
            gridControl.RefreshDataSource();
            TrigZenmetorChangedEvent();
            if (errors.Count > 0)
            {
                FormImportResult result = new FormImportResult();
                result.ErrorList = errors;
                result.ShowDialog(this);
            }
            // Returns null when no row was imported, including when every row failed.
            return accounts.Count == 0 ? null : accounts;
        }

        /// <summary>删除当前行</summary>
        public void Delete()
        {
            // Does nothing outside the outbox or when no data row has focus, which shows as a
            // negative handle.
            if (NsrEnvironment.CurFolder != FolderType.ToSend || gridView.FocusedRowHandle < 0)
                return;
            gridView.DeleteRow(gridView.FocusedRowHandle);
            TrigZenmetorChangedEvent();
        }

        /// <summary>
        /// 保存一个帐户的申报表：the rows of that account (all rows when none carries another
        /// account) go into sbxm; returns their collected tax.
        /// </summary>
        public decimal Save(string dzbszhh, SB069Data sbxm)
        {
            // Commits a cell that is still being edited so its value is in the table before the
            // rows are read.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            ArrayList rows = new ArrayList();
            decimal tax = 0;
            // An empty filter and sort return all current rows in table order, leaving out deleted
            // ones.
            foreach (DataRow dataRow in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                string account = dataRow[AccountField] as string;
                // Rows of another account are skipped, and a row with no account goes into every
                // account's return.
                if (account != null && account.Length > 0 && account != dzbszhh)
                    continue;
                SB069Row row = new SB069Row();
                foreach (string field in fields)
                    typeof(SB069Row).GetField(field).SetValue(row, dataRow[field] == DBNull.Value ? null : dataRow[field].ToString());
                // XH is renumbered from 1 within this account's rows, replacing the grid's value.
                row.XH = (rows.Count + 1).ToString();
                // Two rows of 100.00 and 50.50 give 150.50; a DBNull amount counts as zero.
                tax += dataRow["SSSE"] == DBNull.Value ? 0 : (decimal)dataRow["SSSE"];
                rows.Add(row);
            }
            // The whole body of sbxm, head included, is replaced on every call.
            sbxm.Body = new SB069Body();
            sbxm.Body.DataHead = new SB069BodyHead();
            sbxm.Body.DataHead.NSRBM = NsrBasicInfor.Nsrnm;
            sbxm.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            sbxm.Body.DataHead.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sbxm.Body.DataRows = (SB069Row[])rows.ToArray(typeof(SB069Row));
            return tax;
        }

        /// <summary>表头税额的写法</summary>
        public string ResultForSave(decimal result)
        {
            // Always two decimals, so zero is written as 0.00.
            return result.ToString("0.00");
        }

        public void PrintPreview()
        {
            ReportPrintPreview();
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        public override Point CALocation
        {
            // X is fixed at 600, the right edge of labelCA, and Y follows the label.
            get { return new Point(600, labelCA.Top); }
        }
    }
}
