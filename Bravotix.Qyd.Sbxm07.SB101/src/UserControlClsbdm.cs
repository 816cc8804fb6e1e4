/*
 * One list page with three layouts chosen by ViewCaption. An empty caption gives the vehicle code
 * list: its rows live in an Excel file saved beside the return, and only their count and totals go
 * into FJ.PB010. PTFP and SGPZ give the two agricultural lists, whose rows are stored as
 * QDMX.PB012 and QDMX.PB013. Every set of ViewCaption rebuilds the DataTable and the grid columns,
 * so it must happen before LoadZenmetorData fills rows. After that, the grid edits the table, XH
 * is renumbered on edits, and Save writes the rows or totals back into the report.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Data.Zenmetor07.Zzs;
    using Bravotix.Qyd.Util;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// 清单页：ViewCaption 为空时是 PB010 机动车车辆识别代码清单（随申报表报送的Excel文件
    /// JDCCLSBDM&lt;所属月份&gt;_&lt;电子报税账号&gt;_JK.xls，附件摘要记在 FJ.PB010），
    /// 为“农产品普通发票抵扣清单”或“农产品收购凭证抵扣清单”时是 PB012 的两张清单（存入 QDMX 的 PB012、PB013）。
    /// 份数、金额、税额为清单的合计。写自 FormSB101 的调用。
    /// </summary>
    public class UserControlClsbdm : UserControlSBXMBase
    {
        /// <summary>
        /// Compared by exact string with ViewCaption. Any other non-empty caption gets the PB010
        /// columns but falls into the PB013 branch of Save.
        /// </summary>
        public const string PTFP = "农产品普通发票抵扣清单";
        public const string SGPZ = "农产品收购凭证抵扣清单";
        private string viewCaption = string.Empty;
        private Label labelTitle;
        private Label labelHead;
        private GridControl gridControl;
        private GridView gridView;
        /// <summary>
        /// Replaced on every ViewCaption set. DataTablePTFP and DataTableSGPZ hand out this very
        /// instance, so edits made through them show in the grid.
        /// </summary>
        private DataTable table;

        public UserControlClsbdm()
        {
            labelTitle = new Label();
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 760, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 760, 20);
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            gridControl.SetBounds(0, 60, 760, 360);
            gridView.OptionsView.ShowNewItemRow = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            panelContent.Controls.AddRange(new Control[] { labelTitle, labelHead, gridControl });
            Size = new Size(790, 440);
            // Builds the PB010 layout at once, so table is never null for the members below.
            ViewCaption = string.Empty;
        }

        /// <summary>清单名称；空为 PB010 机动车车辆识别代码清单</summary>
        public string ViewCaption
        {
            get { return viewCaption; }
            set
            {
                // Null is stored as an empty string, so the Length and equality checks elsewhere
                // need no null test.
                viewCaption = value ?? string.Empty;
                string[] fields, captions;
                if (viewCaption == PTFP)
                {
                    fields = new string[] { "XH", "FPDM", "FPHM", "XSFSWSBH", "XSFSWJG", "JE", "SE" };
                    captions = new string[] { "序号", "发票代码", "发票号码", "销售方纳税人识别号", "销售方主管税务机关", "金额", "税额" };
                }
                else if (viewCaption == SGPZ)
                {
                    fields = new string[] { "XH", "FPDM", "FPHM", "XSFMC", "ZCZXZMBH", "JE", "SE" };
                    captions = new string[] { "序号", "凭证代码", "凭证号码", "销售方名称", "销售方证明编号", "金额", "税额" };
                }
                else
                {
                    fields = new string[] { "XH", "CLSBDM", "FPDM", "FPHM", "JE", "SE" };
                    captions = new string[] { "序号", "车辆识别代码", "发票代码", "发票号码", "金额", "税额" };
                }
                // A fresh table discards any rows already entered, so switching the caption loses
                // the current list.
                table = new DataTable("QD");
                gridView.Columns.Clear();
                for (int i = 0; i < fields.Length; i++)
                {
                    // JE and SE are decimal with a default of 0, so rows added through the
                    // new-item row already hold a number for the (decimal) casts in Total and
                    // Save.
                    DataColumn dataColumn = table.Columns.Add(fields[i], fields[i] == "JE" || fields[i] == "SE" ? typeof(decimal) : typeof(string));
                    if (dataColumn.DataType == typeof(decimal))
                    {
                        dataColumn.DefaultValue = 0m;
                    }
                    GridColumn column = new GridColumn();
                    column.FieldName = fields[i];
                    column.Caption = captions[i];
                    column.VisibleIndex = i;
                    column.Width = 104;
                    // XH is read-only because it is numbered by gridView_CellValueChanged, Fill
                    // and Save.
                    if (i == 0)
                        column.Options |= ColumnOptions.ReadOnly;
                    if (dataColumn.DataType == typeof(decimal))
                    {
                        // The footer sums match the JE and SE properties, since both add the same
                        // column.
                        column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                        column.SummaryItem.FieldName = fields[i];
                    }
                    gridView.Columns.Add(column);
                }
                gridControl.DataSource = table;
            }
        }

        public override string Title
        {
            get { return viewCaption.Length > 0 ? viewCaption : "机动车车辆识别代码清单"; }
        }

        protected override string XSLKey
        {
            // Maps the page to its key: PB012 for the invoice list, PB013 for the purchase voucher
            // list, PB010 otherwise.
            get { return viewCaption == PTFP ? "PB012" : viewCaption == SGPZ ? "PB013" : "PB010"; }
        }

        /// <summary>农产品普通发票抵扣清单（本页是时）</summary>
        public DataTable DataTablePTFP
        {
            // Null when this page is another list, so a caller can pass both properties to Check
            // or ImportNCP from any page. Rows treats null as empty, and ImportNCP skips a null
            // target.
            get { return viewCaption == PTFP ? table : null; }
        }

        /// <summary>农产品收购凭证抵扣清单（本页是时）</summary>
        public DataTable DataTableSGPZ
        {
            get { return viewCaption == SGPZ ? table : null; }
        }

        /// <summary>份数</summary>
        public int FS
        {
            // Counts every live row, including blank ones added through the new-item row.
            get { return Rows(table).Count; }
        }

        /// <summary>金额合计</summary>
        public decimal JE
        {
            get { return Total(table, "JE"); }
        }

        /// <summary>税额合计</summary>
        public decimal SE
        {
            get { return Total(table, "SE"); }
        }

        /// <summary>
        /// Deleted rows are skipped because reading fields of a deleted DataRow throws. A null
        /// table yields an empty list.
        /// </summary>
        private static ArrayList Rows(DataTable dataTable)
        {
            ArrayList rows = new ArrayList();
            if (dataTable != null)
                foreach (DataRow row in dataTable.Rows)
                    if (row.RowState != DataRowState.Deleted)
                        rows.Add(row);
            return rows;
        }

        private static decimal Total(DataTable dataTable, string field)
        {
            // Example: live rows with JE 100 and 50.5 plus one deleted row give 150.5.
            decimal sum = 0;
            foreach (DataRow row in Rows(dataTable))
                sum += (decimal)row[field];
            return sum;
        }

        /// <summary>PB010 的Excel文件名</summary>
        private string excelFileName
        {
            // The name joins "JDCCLSBDM", the year and month of SSQS as yyyyMM, "_", the account
            // Dzbszhh and "_JK.xls". LoadZenmetorData, Save2Excel and Save all use it, so the
            // three stay in step.
            get { return "JDCCLSBDM" + SSQS.ToString("yyyyMM") + "_" + NsrEnvironment.Dzbszhh + "_JK.xls"; }
        }

        public override void LoadZenmetorData()
        {
            // Clears first, so a missing file or report leaves an empty list rather than stale
            // rows.
            table.Rows.Clear();
            SB101 report = ZenmetorData as SB101;
            if (viewCaption.Length == 0)
            {
                // Reads from the Sent directory when browsing sent returns, otherwise from ToSend,
                // where Save2Excel always writes.
                string folder = NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory;
                string fileName = Path.Combine(folder, excelFileName);
                if (File.Exists(fileName))
                    Fill(table, ReadExcel(fileName), new string[] { "CLSBDM", "FPDM", "FPHM", "JE", "SE" });
                // PB010 rows never come from the report itself; FJ.PB010 carries only totals and
                // the file name.
                return;
            }
            // Only the branch matching the caption below adds rows; the amounts are text in the
            // report and are converted with StaticLib.ToDecimal.
            if (report == null || report.QDMX == null)
                return;
            if (viewCaption == PTFP && report.QDMX.PB012 != null)
                foreach (QDMXPB012ROWS row in report.QDMX.PB012)
                    table.Rows.Add(new object[] { row.XH, row.FPDM, row.FPHM, row.XSFSWSBH, row.XSFSWJG, StaticLib.ToDecimal(row.JE), StaticLib.ToDecimal(row.SE) });
            if (viewCaption == SGPZ && report.QDMX.PB013 != null)
                foreach (QDMXPB013ROWS row in report.QDMX.PB013)
                    table.Rows.Add(new object[] { row.XH, row.FPDM, row.FPHM, row.XSFMC, row.ZCZXZMBH, StaticLib.ToDecimal(row.JE), StaticLib.ToDecimal(row.SE) });
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelTitle.Text = Title;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            // Rows can be edited only for returns still in the ToSend folder.
            gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridControl.RefreshDataSource();
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any edit other than to XH renumbers all live rows 1, 2, 3… in table order. Deleting
            // rows does not come through here, so gaps left by Delete stay until the next edit or
            // save.
            if (e.Column.FieldName == "XH")
                return;
            int n = 0;
            foreach (DataRow row in Rows(table))
                row["XH"] = (++n).ToString();
        }

        public override void PostEditor()
        {
            // Pushes a value still open in the editor into the DataTable; callers run this before
            // reading totals or saving.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        /// <summary>删除选定的行</summary>
        public void Delete()
        {
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Indexes are sorted and removed from the highest down, so each deletion leaves the
            // lower indexes still to be removed valid. The new-item row is skipped.
            int[] rows = gridView.GetSelectedRows();
            Array.Sort(rows);
            for (int i = rows.Length - 1; i >= 0; i--)
                if (!gridView.IsNewItemRow(rows[i]))
                    gridView.DeleteRow(rows[i]);
        }

        /// <summary>
        /// 两张农产品清单的审核：每行须有发票（凭证）代码与号码，同一张发票不能重复列示。
        /// </summary>
        public static bool Check(DataTable ptfp, DataTable sgpz)
        {
            // One set of code|number keys spans both tables, so an invoice that appears once in
            // each list also fails. The method returns false at the first problem without saying
            // which row caused it.
            Hashtable seen = new Hashtable();
            foreach (DataTable dataTable in new DataTable[] { ptfp, sgpz })
                foreach (DataRow row in Rows(dataTable))
                {
                    // Values that are not strings, such as DBNull from an empty cell, count as
                    // empty and fail the check.
                    string dm = (row["FPDM"] as string ?? string.Empty).Trim();
                    string hm = (row["FPHM"] as string ?? string.Empty).Trim();
                    if (dm.Length == 0 || hm.Length == 0 || seen.Contains(dm + "|" + hm))
                        return false;
                    seen.Add(dm + "|" + hm, null);
                }
            return true;
        }

        /// <summary>从一个Excel文件导入两张农产品清单（第一张工作表为普通发票，第二张为收购凭证）</summary>
        public static void ImportNCP(DataTable ptfp, DataTable sgpz)
        {
            FormImport frm = new FormImport();
            frm.Title = "农产品抵扣清单";
            frm.Message = "第一张工作表为农产品普通发票抵扣清单（发票代码、发票号码、销售方纳税人识别号、销售方主管税务机关、金额、税额），"
                + "第二张为农产品收购凭证抵扣清单（凭证代码、凭证号码、销售方名称、销售方证明编号、金额、税额），第一行为标题。";
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            // Null means the read failed and ReadExcelSheets has already shown the message.
            DataTable[] sheets = ReadExcelSheets(frm.FileName);
            if (sheets == null)
                return;
            // The first two tables returned by the schema query feed the two lists. A missing
            // second sheet leaves sgpz untouched.
            if (ptfp != null && sheets.Length > 0)
                Fill(ptfp, sheets[0], new string[] { "FPDM", "FPHM", "XSFSWSBH", "XSFSWJG", "JE", "SE" });
            if (sgpz != null && sheets.Length > 1)
                Fill(sgpz, sheets[1], new string[] { "FPDM", "FPHM", "XSFMC", "ZCZXZMBH", "JE", "SE" });
        }

        /// <summary>导入本页的清单（PB010）</summary>
        public void Import()
        {
            FormImport frm = new FormImport();
            frm.Title = Title;
            frm.Message = "第一行为标题，以下各行依次为：车辆识别代码、发票代码、发票号码、金额、税额。";
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            DataTable sheet = ReadExcel(frm.FileName);
            if (sheet != null)
                Fill(table, sheet, new string[] { "CLSBDM", "FPDM", "FPHM", "JE", "SE" });
        }

        /// <summary>
        /// Clears the target and copies sheet column i into fields[i] by position; header names are
        /// ignored. XH is numbered from 1. Extra sheet columns are dropped, and with fewer columns
        /// the remaining fields keep their defaults. Example: a PB010 sheet row ("V1", "D1", "H1",
        /// "100", "13") becomes XH "1", CLSBDM "V1", FPDM "D1", FPHM "H1", JE 100, SE 13.
        /// </summary>
        private static void Fill(DataTable target, DataTable sheet, string[] fields)
        {
            if (sheet == null)
                return;
            target.Rows.Clear();
            foreach (DataRow source in sheet.Rows)
            {
                DataRow row = target.NewRow();
                row["XH"] = (target.Rows.Count + 1).ToString();
                for (int i = 0; i < fields.Length && i < sheet.Columns.Count; i++)
                    row[fields[i]] = target.Columns[fields[i]].DataType == typeof(decimal) ? (object)StaticLib.ToDecimal(source[i].ToString()) : source[i].ToString().Trim();
                target.Rows.Add(row);
            }
        }

        private static string ConnectionString(string fileName, bool write)
        {
            // Uses the Jet OLE DB driver for Excel 8.0 files. HDR=YES makes the first row the
            // column names. IMEX=1, added only for reading, makes Jet read mixed-type columns as
            // text, which Fill then converts.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;HDR=YES" + (write ? "" : ";IMEX=1") + "\"";
        }

        private static DataTable ReadExcel(string fileName)
        {
            DataTable[] sheets = ReadExcelSheets(fileName);
            // Null both when reading fails and when the file has no sheets.
            return sheets == null || sheets.Length == 0 ? null : sheets[0];
        }

        /// <summary>读出Excel文件的各工作表（OLE DB 的 Jet 驱动）</summary>
        private static DataTable[] ReadExcelSheets(string fileName)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectionString(fileName, false)))
                {
                    conn.Open();
                    // The Tables schema lists each sheet, and each one is read into its own
                    // DataTable in the order the schema returns them.
                    DataTable schema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    ArrayList sheets = new ArrayList();
                    foreach (DataRow row in schema.Rows)
                    {
                        DataTable sheet = new DataTable();
                        // A ']' in the sheet name is doubled so it stays inside the bracketed
                        // identifier.
                        new OleDbDataAdapter("select * from [" + (row["TABLE_NAME"] as string).Replace("]", "]]") + "]", conn).Fill(sheet);
                        sheets.Add(sheet);
                    }
                    return (DataTable[])sheets.ToArray(typeof(DataTable));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取Excel文件失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Every failure, including opening the file, ends here: the message is shown and
                // null tells callers to stop.
                return null;
            }
        }

        /// <summary>PB010 清单写成随申报表报送的Excel文件（OLE DB 的 Jet 驱动）</summary>
        public void Save2Excel()
        {
            // Always the ToSend directory, under the same name that LoadZenmetorData reads back.
            string fileName = Path.Combine(NsrEnvironment.ToSendDirectory, excelFileName);
            try
            {
                // An existing file is removed first, so CREATE TABLE does not meet a sheet of the
                // same name.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                using (OleDbConnection conn = new OleDbConnection(ConnectionString(fileName, true)))
                {
                    conn.Open();
                    // The JE and SE columns are double in the sheet. Values from the decimal
                    // columns are passed as parameters.
                    new OleDbCommand("create table [QD] ([CLSBDM] varchar(40), [FPDM] varchar(20), [FPHM] varchar(20), [JE] double, [SE] double)", conn).ExecuteNonQuery();
                    foreach (DataRow row in Rows(table))
                    {
                        // The '?' parameters are positional, so the order of AddWithValue must
                        // match the column order in CREATE TABLE.
                        OleDbCommand command = new OleDbCommand("insert into [QD] values (?, ?, ?, ?, ?)", conn);
                        foreach (string field in new string[] { "CLSBDM", "FPDM", "FPHM", "JE", "SE" })
                            command.Parameters.AddWithValue(field, row[field]);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("生成" + Title + "的Excel文件失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void Save(object sender)
        {
            SB101 report = sender as SB101;
            // For PB010 only the count, totals and file name go into the report; the rows
            // themselves reach the file only through Save2Excel.
            if (viewCaption.Length == 0)
            {
                if (report.FJ == null)
                    report.FJ = new TypeFj();
                // A new TypeFjmx replaces any earlier entry. FS is the live row count, and amounts
                // are written with two decimals.
                report.FJ.PB010 = new TypeFjmx();
                report.FJ.PB010.FJMC = "PB010";
                report.FJ.PB010.SSNY = SSQS.ToString("yyyyMM");
                report.FJ.PB010.FS = FS.ToString();
                report.FJ.PB010.JE = JE.ToString("0.00");
                report.FJ.PB010.SE = SE.ToString("0.00");
                report.FJ.PB010.PATH = new string[] { excelFileName };
                return;
            }
            if (report.QDMX == null)
                report.QDMX = new TypeQDMX();
            // XH is renumbered 1..n on save, whatever the grid shows. "as string" yields null for
            // empty cells holding DBNull.
            ArrayList rows = Rows(table);
            if (viewCaption == PTFP)
            {
                report.QDMX.PB012 = new QDMXPB012ROWS[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    DataRow row = rows[i] as DataRow;
                    QDMXPB012ROWS item = new QDMXPB012ROWS();
                    item.XH = (i + 1).ToString();
                    item.FPDM = row["FPDM"] as string;
                    item.FPHM = row["FPHM"] as string;
                    item.XSFSWSBH = row["XSFSWSBH"] as string;
                    item.XSFSWJG = row["XSFSWJG"] as string;
                    item.JE = ((decimal)row["JE"]).ToString("0.00");
                    item.SE = ((decimal)row["SE"]).ToString("0.00");
                    report.QDMX.PB012[i] = item;
                }
            }
            else
            {
                // Reached for SGPZ and for any other non-empty caption.
                report.QDMX.PB013 = new QDMXPB013ROWS[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    DataRow row = rows[i] as DataRow;
                    QDMXPB013ROWS item = new QDMXPB013ROWS();
                    item.XH = (i + 1).ToString();
                    item.FPDM = row["FPDM"] as string;
                    item.FPHM = row["FPHM"] as string;
                    item.XSFMC = row["XSFMC"] as string;
                    item.ZCZXZMBH = row["ZCZXZMBH"] as string;
                    item.JE = ((decimal)row["JE"]).ToString("0.00");
                    item.SE = ((decimal)row["SE"]).ToString("0.00");
                    report.QDMX.PB013[i] = item;
                }
            }
        }
    }
}
