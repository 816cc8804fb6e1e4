/*
 * A page with two grids over two DataTables: a detail list of deduction vouchers and a summary by
 * taxable item and tax method. The summary is rebuilt from the detail by Calculate, grouped by
 * YSXMDM|JSFFDM. Only the opening balance and the actual deduction amount and tax are typed in,
 * and they survive a rebuild by matching key. The calculating flag keeps refills and rebuilds from
 * running Calculate again. Rows reach the grids in LoadZenmetorControl, not LoadZenmetorData, and
 * Save writes both tables into JCXMMX and JCXMHZ.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using Bravotix.Qyd.AppForms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;

    /// <summary>
    /// 附表三 应税项目减除项目明细（FB104，核定附表三标志时填写）：明细表逐张列出减除项目的凭证
    /// （应税项目代码、计税方法、份数、金额、开具日期），汇总表按应税项目与计税方法汇总：
    /// 期初余额、本期发生的份数与金额（明细之和）、本期实际减除金额与税额、期末余额（=期初+本期金额-实际减除）。
    /// 写自 FormSB101 的调用（删除、导入、打印、审核、计算）。
    /// </summary>
    public class UserControlJCXMMX : UserControlSBXMBase
    {
        private static UserControlJCXMMX instance = null;
        private Label labelTitle;
        private Label labelHead;
        private Label labelCASign;
        private GridControl gridDetail;
        private GridView viewDetail;
        private GridControl gridSummary;
        private GridView viewSummary;
        private DataTable detail;
        private DataTable summary;
        /// <summary>
        /// Set by grid_GotFocus to whichever grid last took focus; CanDelete reads it.
        /// </summary>
        private GridView currentView;
        /// <summary>
        /// True while the tables are refilled or rebuilt; Calculate and view_CellValueChanged do
        /// nothing while it is set.
        /// </summary>
        private bool calculating = false;

        /// <summary>当前表（明细或汇总）改变</summary>
        public event EventHandler CurrentViewChanged;

        public UserControlJCXMMX()
        {
            labelTitle = new Label();
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 900, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 900, 20);
            detail = new DataTable("JCXMMX");
            summary = new DataTable("JCXMHZ");
            // Columns 3 and 4 (count and amount) are decimal; the rest are text, including the
            // date typed as yyyyMMdd.
            viewDetail = NewGrid(detail, out gridDetail,
                new string[] { "XH", "YSXMDM", "JSFFDM", "DQYSJCXMFPFS", "DQYSJCXMFPJE", "KPRQ" },
                new string[] { "序号", "应税项目代码", "计税方法", "份数", "金额", "开具日期(yyyyMMdd)" }, new int[] { 3, 4 }, 0);
            viewDetail.OptionsView.ShowNewItemRow = true;
            viewSummary = NewGrid(summary, out gridSummary,
                new string[] { "XH", "YSXMDM", "JSFFDM", "QCJCXMYE", "DQYSJCXMFPFS", "DQYSJCXMFPJE", "DQSJJCJE", "DQSJJCSE", "QMJCXMYE" },
                new string[] { "序号", "应税项目代码", "计税方法", "期初余额", "本期发生份数", "本期发生金额", "本期实际减除金额", "本期实际减除税额", "期末余额" },
                new int[] { 3, 4, 5, 6, 7, 8 }, 1);
            // In the summary only the opening balance and the actual deduction amount and tax can
            // be typed; the rest come from Calculate.
            foreach (GridColumn column in viewSummary.Columns)
                if (column.FieldName != "QCJCXMYE" && column.FieldName != "DQSJJCJE" && column.FieldName != "DQSJJCSE")
                    column.Options |= ColumnOptions.ReadOnly;
            viewDetail.Columns["XH"].Options |= ColumnOptions.ReadOnly;
            gridDetail.SetBounds(0, 60, 900, 240);
            gridSummary.SetBounds(0, 308, 900, 160);
            labelCASign = new Label();
            labelCASign.SetBounds(0, 474, 800, 36);
            panelContent.Controls.AddRange(new Control[] { labelTitle, labelHead, gridDetail, gridSummary, labelCASign });
            Size = new Size(930, 520);
            currentView = viewDetail;
        }

        private GridView NewGrid(DataTable table, out GridControl grid, string[] fields, string[] captions, int[] decimals, int index)
        {
            grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            for (int i = 0; i < fields.Length; i++)
            {
                // A field is decimal when its position is listed in decimals, and it then defaults
                // to 0 so the (decimal) casts in Calculate and Save find a number.
                DataColumn dataColumn = table.Columns.Add(fields[i], Array.IndexOf(decimals, i) >= 0 ? typeof(decimal) : typeof(string));
                if (dataColumn.DataType == typeof(decimal))
                    dataColumn.DefaultValue = 0m;
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = 96;
                view.Columns.Add(column);
            }
            grid.DataSource = table;
            grid.GotFocus += new EventHandler(grid_GotFocus);
            view.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(view_CellValueChanged);
            return view;
        }

        public static UserControlJCXMMX Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlJCXMMX();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get { return "应税项目减除项目明细"; }
        }

        protected override string XSLKey
        {
            // Returns under SB103 use their own keys, FB104JB here and FB105JB for the summary in
            // Save.
            get { return NsrEnvironment.SBXMDM == "SB103" ? "FB104JB" : "FB104"; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        protected override Label caLabel
        {
            get { return labelCASign; }
        }

        protected override Control caRefreshControl
        {
            get { return labelTitle; }
        }

        public override Point CALocation
        {
            get { return new Point(16, 474); }
        }

        private void grid_GotFocus(object sender, EventArgs e)
        {
            currentView = (sender as GridControl).MainView as GridView;
            if (CurrentViewChanged != null)
                CurrentViewChanged(this, EventArgs.Empty);
        }

        /// <summary>明细表的行可以删除</summary>
        public bool CanDelete
        {
            get { return currentView == viewDetail && viewDetail.OptionsBehavior.Editable; }
        }

        public override void LoadZenmetorData()
        {
            // Only clears the tables and marks the control unloaded; the report rows are read in
            // LoadZenmetorControl.
            ZenmetorControlLoaded = false;
            detail.Rows.Clear();
            summary.Rows.Clear();
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelTitle.Text = Title;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
            // The flag is held while the tables are refilled, so a Calculate call in between
            // returns at once.
            calculating = true;
            detail.Rows.Clear();
            summary.Rows.Clear();
            SB101 report = ZenmetorData as SB101;
            if (report != null && report.JCXMMX != null && report.JCXMMX.DataRows != null)
                foreach (AdvanceItemDetailRow row in report.JCXMMX.DataRows)
                    detail.Rows.Add(new object[] { row.XH, row.YSXMDM, row.JSFFDM, StaticLib.ToDecimal(row.DQYSJCXMFPFS), StaticLib.ToDecimal(row.DQYSJCXMFPJE), row.KPRQ });
            if (report != null && report.JCXMHZ != null && report.JCXMHZ.DataRows != null)
                foreach (AdvanceItemSummaryRow row in report.JCXMHZ.DataRows)
                    summary.Rows.Add(new object[] { row.XH, row.YSXMDM, row.JSFFDM, StaticLib.ToDecimal(row.QCJCXMYE), StaticLib.ToDecimal(row.DQYSJCXMFPFS),
                        StaticLib.ToDecimal(row.DQYSJCXMFPJE), StaticLib.ToDecimal(row.DQSJJCJE), StaticLib.ToDecimal(row.DQSJJCSE), StaticLib.ToDecimal(row.QMJCXMYE) });
            calculating = false;
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            // Both grids are editable only for returns still in the ToSend folder.
            viewDetail.OptionsBehavior.Editable = viewSummary.OptionsBehavior.Editable = editable;
            gridDetail.RefreshDataSource();
            gridSummary.RefreshDataSource();
            ZenmetorControlLoaded = true;
        }

        private void view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Every user edit in either grid rebuilds the summary and raises the change event,
            // except while the code itself is filling the tables.
            if (calculating)
                return;
            Calculate(this);
            TrigZenmetorChangedEvent();
        }

        /// <summary>由明细重算汇总（保留各汇总行填写的期初余额与实际减除数）</summary>
        public void Calculate(object sender)
        {
            // Outside the ToSend folder the summary is never rebuilt, so stored rows of sent
            // returns show exactly as loaded.
            if (NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend || calculating)
                return;
            calculating = true;
            // Saves each summary row's values under its key, so typed inputs can be restored onto
            // the rebuilt row.
            Hashtable old = new Hashtable();
            foreach (DataRow row in summary.Rows)
                old[row["YSXMDM"] + "|" + row["JSFFDM"]] = row.ItemArray;
            // Groups with no remaining detail row are not recreated, and their typed inputs are
            // lost.
            summary.Rows.Clear();
            int n = 0;
            foreach (DataRow row in detail.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // Detail rows are renumbered 1..n in table order, skipping deleted ones.
                row["XH"] = (++n).ToString();
                string key = row["YSXMDM"] + "|" + row["JSFFDM"];
                DataRow sum = null;
                foreach (DataRow s in summary.Rows)
                    if (s["YSXMDM"] + "|" + s["JSFFDM"] == key)
                        sum = s;
                if (sum == null)
                {
                    sum = summary.NewRow();
                    if (old.Contains(key))
                        sum.ItemArray = (object[])old[key];
                    sum["YSXMDM"] = row["YSXMDM"];
                    sum["JSFFDM"] = row["JSFFDM"];
                    sum["DQYSJCXMFPFS"] = 0m;
                    sum["DQYSJCXMFPJE"] = 0m;
                    summary.Rows.Add(sum);
                }
                sum["DQYSJCXMFPFS"] = (decimal)sum["DQYSJCXMFPFS"] + (decimal)row["DQYSJCXMFPFS"];
                sum["DQYSJCXMFPJE"] = (decimal)sum["DQYSJCXMFPJE"] + (decimal)row["DQYSJCXMFPJE"];
            }
            for (int i = 0; i < summary.Rows.Count; i++)
            {
                DataRow sum = summary.Rows[i];
                sum["XH"] = (i + 1).ToString();
                // Closing balance = opening + this period's amount − actual deduction. Example:
                // opening 1000, detail amounts 300 + 200 = 500, actual deduction 600 gives 900.
                sum["QMJCXMYE"] = (decimal)sum["QCJCXMYE"] + (decimal)sum["DQYSJCXMFPJE"] - (decimal)sum["DQSJJCJE"];
            }
            calculating = false;
            gridSummary.RefreshDataSource();
        }

        /// <summary>删除明细表选定的行</summary>
        public void Delete()
        {
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Indexes are deleted from the highest down so lower ones stay valid, the new-item row
            // is skipped, and then the summary is rebuilt.
            int[] rows = viewDetail.GetSelectedRows();
            Array.Sort(rows);
            for (int i = rows.Length - 1; i >= 0; i--)
                if (!viewDetail.IsNewItemRow(rows[i]))
                    viewDetail.DeleteRow(rows[i]);
            Calculate(this);
            TrigZenmetorChangedEvent();
        }

        public override void PostEditor()
        {
            viewDetail.CloseEditor();
            viewDetail.UpdateCurrentRow();
            viewSummary.CloseEditor();
            viewSummary.UpdateCurrentRow();
        }

        /// <summary>应税项目代码必填；本期实际减除金额不能大于期初余额与本期发生金额之和</summary>
        public void Check()
        {
            // The row number in the message is the position in the table, so deleted rows still
            // count toward it.
            for (int i = 0; i < detail.Rows.Count; i++)
                if (detail.Rows[i].RowState != DataRowState.Deleted && (detail.Rows[i]["YSXMDM"] as string ?? string.Empty).Length == 0)
                    FormSB101.Instance.ErrorList.Add(Title + "明细第" + (i + 1) + "行的应税项目代码未填写！");
            // Example: opening 100 plus period amount 50 with an actual deduction of 200 adds an
            // error; 150 or less passes.
            foreach (DataRow sum in summary.Rows)
                if ((decimal)sum["DQSJJCJE"] > (decimal)sum["QCJCXMYE"] + (decimal)sum["DQYSJCXMFPJE"])
                    FormSB101.Instance.ErrorList.Add(Title + "汇总第" + sum["XH"] + "行的本期实际减除金额不能大于期初余额与本期发生金额之和！");
        }

        /// <summary>从Excel导入明细（应税项目代码、计税方法、份数、金额、开具日期）</summary>
        public void Import()
        {
            FormImport frm = new FormImport();
            frm.Title = Title;
            frm.Message = "第一行为标题，以下各行依次为：应税项目代码、计税方法、份数、金额、开具日期(yyyyMMdd)。";
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            if (MessageBox.Show("导入操作将覆盖现有数据，是否继续？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // HDR=YES skips the header row, and IMEX=1 reads mixed columns as text. Only the first
            // sheet in the schema is read, and a file without sheets throws inside the try and is
            // reported.
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + frm.FileName + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
            DataTable sheet = new DataTable();
            try
            {
                using (OleDbConnection conn = new OleDbConnection(connString))
                {
                    conn.Open();
                    DataTable schema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    string name = schema.Rows[0]["TABLE_NAME"] as string;
                    new OleDbDataAdapter("select * from [" + name.Replace("]", "]]") + "]", conn).Fill(sheet);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导入失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            calculating = true;
            // The detail is replaced in full after confirmation. ItemArray.Length is the sheet's
            // column count, so either every row is imported or, with fewer than five columns,
            // none. XH stays null until Calculate numbers it.
            detail.Rows.Clear();
            foreach (DataRow row in sheet.Rows)
                if (row.ItemArray.Length >= 5)
                    detail.Rows.Add(new object[] { null, row[0].ToString().Trim(), row[1].ToString().Trim(), StaticLib.ToDecimal(row[2].ToString()), StaticLib.ToDecimal(row[3].ToString()), row[4].ToString().Trim() });
            calculating = false;
            Calculate(this);
            TrigZenmetorChangedEvent();
        }

        /// <summary>按页面设置打印整页（表头、两张表）</summary>
        private Bravotix.Qyd.Print.ContainerPrintLink Link()
        {
            PrintingSystem printSystem = new PrintingSystem();
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory);
            setup.ZenmetorPageSetup(ref printSystem);
            if (!setup.ExistConfig)
            {
                // Without a saved page setup, narrow side margins and landscape are used.
                printSystem.PageSettings.LeftMargin = printSystem.PageSettings.RightMargin = 1;
                printSystem.PageSettings.Landscape = true;
            }
            Bravotix.Qyd.Print.ContainerPrintLink link = new Bravotix.Qyd.Print.ContainerPrintLink(printSystem);
            // The print area covers the whole control, both grids, the headings and the signature
            // label, plus 4 pixels of width.
            link.DrawAreaSize = new Size(Width + 4, Height);
            link.Container = this;
            link.ContainerTopLeft = new Point(0, 0);
            return link;
        }

        public void PrintPreview()
        {
            Link().PrintPreview(this);
        }

        public void Print()
        {
            Link().Print();
        }

        public override void Save(object sender)
        {
            SB101 report = sender as SB101;
            report.JCXMMX = new AdvanceItemDetail();
            // The detail head uses XSLKey, while the summary uses FB105 or FB105JB chosen the same
            // way.
            report.JCXMMX.DataHead = Head(XSLKey);
            ArrayList rows = new ArrayList();
            foreach (DataRow row in detail.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                AdvanceItemDetailRow dataRow = new AdvanceItemDetailRow();
                // XH counts only the rows written, so deleted rows leave no gap. Counts are
                // written with "0" and amounts with "0.00".
                dataRow.XH = (rows.Count + 1).ToString();
                dataRow.YSXMDM = row["YSXMDM"] as string;
                dataRow.JSFFDM = row["JSFFDM"] as string;
                dataRow.DQYSJCXMFPFS = ((decimal)row["DQYSJCXMFPFS"]).ToString("0");
                dataRow.DQYSJCXMFPJE = ((decimal)row["DQYSJCXMFPJE"]).ToString("0.00");
                dataRow.KPRQ = row["KPRQ"] as string;
                rows.Add(dataRow);
            }
            report.JCXMMX.DataRows = (AdvanceItemDetailRow[])rows.ToArray(typeof(AdvanceItemDetailRow));
            report.JCXMHZ = new AdvanceItemSummary();
            report.JCXMHZ.DataHead = Head(NsrEnvironment.SBXMDM == "SB103" ? "FB105JB" : "FB105");
            // Summary rows are only ever cleared, never marked deleted, so every row is written as
            // is.
            report.JCXMHZ.DataRows = new AdvanceItemSummaryRow[summary.Rows.Count];
            for (int i = 0; i < summary.Rows.Count; i++)
            {
                DataRow row = summary.Rows[i];
                AdvanceItemSummaryRow dataRow = new AdvanceItemSummaryRow();
                dataRow.XH = (i + 1).ToString();
                dataRow.YSXMDM = row["YSXMDM"] as string;
                dataRow.JSFFDM = row["JSFFDM"] as string;
                dataRow.QCJCXMYE = ((decimal)row["QCJCXMYE"]).ToString("0.00");
                dataRow.DQYSJCXMFPFS = ((decimal)row["DQYSJCXMFPFS"]).ToString("0");
                dataRow.DQYSJCXMFPJE = ((decimal)row["DQYSJCXMFPJE"]).ToString("0.00");
                dataRow.DQSJJCJE = ((decimal)row["DQSJJCJE"]).ToString("0.00");
                dataRow.DQSJJCSE = ((decimal)row["DQSJJCSE"]).ToString("0.00");
                dataRow.QMJCXMYE = ((decimal)row["QMJCXMYE"]).ToString("0.00");
                report.JCXMHZ.DataRows[i] = dataRow;
            }
        }

        private FBDataHead Head(string fbdm)
        {
            FBDataHead head = new FBDataHead();
            head.FBDM = fbdm;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.QSRQ = SSQS.ToString("yyyyMMdd");
            head.JZRQ = SSQZ.ToString("yyyyMMdd");
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            return head;
        }
    }
}
