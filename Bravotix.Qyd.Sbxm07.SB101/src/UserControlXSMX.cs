/*
 * Keeps the sales-detail sheet as a fifteen-column DataTable bound to a grid, with one row per
 * levy item, and keeps a second table of item codes, names and rates that decides which rows
 * exist. LoadZenmetorData clears both tables and, for a return still to send, fills the item table
 * from the helper. LoadZenmetorControl then copies the saved rows in by reflection over the field
 * names and calls UpdateToSendSZPMControl, which makes the rows follow the item table. Editing a
 * sales amount refills its tax from the rate and recomputes the row's subtotals; the calculating
 * flag stops these writes from re-entering the cell handler. Sum, DZInfo and Calculate65 give
 * other pages totals from the live table, and Save writes the detail rows plus three summary rows.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Bravotix.Qyd.AppForms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd07;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// 附表一 本期销售情况明细（FB101，汇总为 FB102）：每个征收品目一行（核定的品目，或经“品目”增删的），
    /// 按开具专用发票、开具其他发票、未开具发票、纳税检查调整填销售额与销项税额，小计为四者之和。
    /// 填入销售额时按品目税率算出销项税额（可改）。计税方法 1 为一般计税（主表第1、4、11行），
    /// 2 为简易计税（主表第5、6、21行）。写自 FormSB101 与主表对本页的调用。
    /// </summary>
    public class UserControlXSMX : UserControlSBXMBase
    {
        /// <summary>
        /// Single shared page returned by Instance; the setter can replace or clear it.
        /// </summary>
        private static UserControlXSMX instance = null;
        /// <summary>
        /// Order matters: index 3 (SL) and every index above 4 become decimal columns, indices
        /// below 4 and above 12 are read-only, and indices above 4 are summed in the footer. Each
        /// name must also be a public field of SalesDetailRow, because load and save reach those
        /// fields by reflection.
        /// </summary>
        private static readonly string[] fields = { "XH", "ZSPMDM", "ZSPMMC", "SL", "JSFFDM", "ZZSZYFPXSE", "ZZSZYFPXXYNSE", "PTFPXSE", "PTFPXXYNSE", "WKPXSE", "WKPXXYNSE", "NSJCTZXSE", "NSJCTZXXYNSE", "XJXSE", "XJXXYNSE" };
        /// <summary>
        /// Parallel to fields by index; captions[i] titles the column for fields[i].
        /// </summary>
        private static readonly string[] captions = { "序号", "品目代码", "品目名称", "税率", "计税方法", "专用发票销售额", "专用发票销项税额", "其他发票销售额", "其他发票销项税额", "未开具发票销售额", "未开具发票销项税额", "纳税检查调整销售额", "纳税检查调整销项税额", "小计销售额", "小计销项税额" };
        /// <summary>销售额与其销项税额的栏</summary>
        private static readonly string[,] pairs = { { "ZZSZYFPXSE", "ZZSZYFPXXYNSE" }, { "PTFPXSE", "PTFPXXYNSE" }, { "WKPXSE", "WKPXXYNSE" }, { "NSJCTZXSE", "NSJCTZXXYNSE" } };

        private Label labelTitle;
        private Label labelHead;
        private Label labelCASign;
        private GridControl gridControl;
        private GridView gridView;
        /// <summary>
        /// Grid data: one row per item, and its ZSPMDM matches a DM in szpmTable.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Item list with DM, MC and decimal SL; UpdateToSendSZPMControl adds and removes grid rows
        /// to match it.
        /// </summary>
        private DataTable szpmTable;
        /// <summary>
        /// True while code itself writes cells, so gridView_CellValueChanged returns at once
        /// instead of recomputing in the middle of a bulk update.
        /// </summary>
        private bool calculating = false;

        /// <summary>带征的税种（主表的带征税额）</summary>
        public DJ_SZDZ DJ_SZDZ;

        /// <summary>当前行改变（删除按钮随之可用）</summary>
        public event EventHandler CurrentRowChanged;

        public UserControlXSMX()
        {
            table = new DataTable("XSMX");
            szpmTable = new DataTable("SZPM");
            szpmTable.Columns.Add("DM");
            szpmTable.Columns.Add("MC");
            szpmTable.Columns.Add("SL", typeof(decimal));
            labelTitle = new Label();
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 1240, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 1240, 20);
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            for (int i = 0; i < fields.Length; i++)
            {
                // The decimal columns get a default of 0, so a row made by NewRow can be cast with
                // (decimal) in CalculateRow, Sum and Save without meeting DBNull.
                DataColumn dataColumn = table.Columns.Add(fields[i], i == 3 || i > 4 ? typeof(decimal) : typeof(string));
                if (dataColumn.DataType == typeof(decimal))
                    dataColumn.DefaultValue = 0m;
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = i < 5 ? 64 : 84;
                // XH, code, name and rate come from the item list, and the two subtotal columns
                // come from CalculateRow, so only JSFFDM and the eight amount columns can be
                // edited.
                if (i < 4 || i > 12)
                    column.Options |= ColumnOptions.ReadOnly;
                if (i > 4)
                {
                    // Footer totals cover the eight amounts and the two subtotals.
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.FieldName = fields[i];
                }
                gridView.Columns.Add(column);
            }
            gridView.OptionsView.ShowFooter = true;
            gridControl.DataSource = table;
            gridControl.SetBounds(0, 60, 1240, 300);
            // Both handlers are attached once, here; CellValueChanged drives the tax and subtotal
            // recalculation.
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
            labelCASign = new Label();
            labelCASign.SetBounds(0, 366, 800, 36);
            panelContent.Controls.AddRange(new Control[] { labelTitle, labelHead, gridControl, labelCASign });
            Size = new Size(1270, 420);
        }

        /// <summary>
        /// Creates the page on first use and returns the same object afterwards.
        /// </summary>
        public static UserControlXSMX Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlXSMX();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get { return "本期销售情况明细"; }
        }

        protected override string XSLKey
        {
            // The same key is written as FBDM in the detail head by Save.
            get { return NsrEnvironment.SBXMDM == "SB103" ? "FB101JB" : "FB101"; }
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
            get { return new Point(16, 366); }
        }

        /// <summary>附表一的品目（DM、MC、SL），“品目”窗口增删</summary>
        public DataTable SZPMTable
        {
            get { return szpmTable; }
        }

        private SB101 report
        {
            // Null when the loaded data is not an SB101, and every reader checks for that.
            get { return ZenmetorData as SB101; }
        }

        private SB103Helper helper
        {
            // Null when there is no parent page or its helper is not an SB103Helper;
            // LoadZenmetorData checks for this before use.
            get { return ParentSbxmBase == null ? null : ParentSbxmBase.Helper as SB103Helper; }
        }

        /// <summary>本期申报时取核定的增值税品目</summary>
        public override void LoadZenmetorData()
        {
            // Marked unloaded here; LoadZenmetorControl sets it back once the grid is filled.
            ZenmetorControlLoaded = false;
            table.Rows.Clear();
            szpmTable.Rows.Clear();
            // Only a return still to send takes its item list from the helper; other folders show
            // only the saved rows.
            if (NsrEnvironment.CurFolder == FolderType.ToSend && helper != null && helper.DJ_SZPM != null && helper.DJ_SZPM.SZPM != null)
                helper.LoadCodeList(szpmTable);
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelTitle.Text = Title;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
            // Suppresses the cell handler while the saved rows are copied in.
            calculating = true;
            table.Rows.Clear();
            if (report != null && report.XSMX != null && report.XSMX.DataRows != null)
                foreach (SalesDetailRow saved in report.XSMX.DataRows)
                {
                    DataRow row = table.NewRow();
                    foreach (string field in fields)
                    {
                        // Reads each saved field as a string by name; a name that SalesDetailRow
                        // lacks makes GetField return null and the call throw.
                        string value = typeof(SalesDetailRow).GetField(field).GetValue(saved) as string;
                        if (table.Columns[field].DataType == typeof(decimal))
                            row[field] = StaticLib.ToDecimal(value);
                        else
                            row[field] = value;
                    }
                    table.Rows.Add(row);
                    // A saved item missing from the item list is added to it, because otherwise
                    // UpdateToSendSZPMControl would remove that saved row.
                    if (NsrEnvironment.CurFolder == FolderType.ToSend && FindItem(saved.ZSPMDM) == null)
                        szpmTable.Rows.Add(new object[] { saved.ZSPMDM, saved.ZSPMMC, StaticLib.ToDecimal(saved.SL) });
                }
            calculating = false;
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
                UpdateToSendSZPMControl();
            // Only a return still to send can be edited; other folders are view-only.
            gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridControl.RefreshDataSource();
            ZenmetorControlLoaded = true;
        }

        /// <summary>
        /// Linear search by DM that returns the first match, or null when no item has that code.
        /// </summary>
        private DataRow FindItem(string dm)
        {
            foreach (DataRow row in szpmTable.Rows)
                if (row["DM"] as string == dm)
                    return row;
            return null;
        }

        /// <summary>按附表一的品目增删行：新品目加一行，去掉的品目删去其行</summary>
        public void UpdateToSendSZPMControl()
        {
            // Works in three steps: removes rows whose item is gone, appends a row for each new
            // item, and renumbers XH from 1. For example, with items A, B, C and rows A, D, row D
            // is removed, B and C are added, and XH becomes 1, 2, 3.
            calculating = true;
            // Goes backwards so that RemoveAt does not shift the rows still to be checked.
            for (int i = table.Rows.Count - 1; i >= 0; i--)
                if (FindItem(table.Rows[i]["ZSPMDM"] as string) == null)
                    table.Rows.RemoveAt(i);
            foreach (DataRow item in szpmTable.Rows)
            {
                bool exists = false;
                foreach (DataRow row in table.Rows)
                    if (row["ZSPMDM"] as string == item["DM"] as string)
                        exists = true;
                if (exists)
                    continue;
                DataRow newRow = table.NewRow();
                newRow["ZSPMDM"] = item["DM"];
                newRow["ZSPMMC"] = item["MC"];
                newRow["SL"] = item["SL"];
                // New rows start with method 1 and all amounts at the column default of 0.
                newRow["JSFFDM"] = "1";
                table.Rows.Add(newRow);
            }
            for (int i = 0; i < table.Rows.Count; i++)
                table.Rows[i]["XH"] = (i + 1).ToString();
            calculating = false;
            gridControl.RefreshDataSource();
            // Tells the other pages that the detail changed after the rows were added or removed.
            TrigZenmetorChangedEvent();
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Ignores values written by code, including the tax and subtotal writes below.
            if (calculating)
                return;
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            calculating = true;
            // Only an edited sales column refills its paired tax, as round(sales × SL, 2) with
            // Math.Round's default to-even rounding: 1234.56 × 0.06 = 74.0736 gives 74.07. Editing
            // a tax cell keeps the typed value and only changes the subtotals.
            for (int i = 0; i < pairs.GetLength(0); i++)
                if (e.Column.FieldName == pairs[i, 0])
                    row[pairs[i, 1]] = Math.Round((decimal)row[pairs[i, 0]] * (decimal)row["SL"], 2);
            CalculateRow(row);
            calculating = false;
            TrigZenmetorChangedEvent();
        }

        /// <summary>
        /// Adds the four sales columns into XJXSE and the four tax columns into XJXXYNSE; for
        /// example, sales of 100, 200, 0 and 50 give a subtotal of 350.
        /// </summary>
        private static void CalculateRow(DataRow row)
        {
            decimal xse = 0, se = 0;
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                xse += (decimal)row[pairs[i, 0]];
                se += (decimal)row[pairs[i, 1]];
            }
            row["XJXSE"] = xse;
            row["XJXXYNSE"] = se;
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (CurrentRowChanged != null)
                CurrentRowChanged(this, EventArgs.Empty);
        }

        /// <summary>其他表改变后重算各行小计</summary>
        public void CalculateReference(object sender)
        {
            // Does nothing when the page triggered the change itself, when there is no
            // environment, or when the return is not to be sent.
            if (sender == this || NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            calculating = true;
            foreach (DataRow row in table.Rows)
                CalculateRow(row);
            calculating = false;
        }

        /// <summary>计税方法为 jsffdm 的各行 field 栏之和</summary>
        public decimal Sum(string jsffdm, string field)
        {
            // Deleted rows are skipped, and JSFFDM must match exactly, so a row with any method
            // other than the one asked for adds nothing.
            decimal sum = 0;
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted && (row["JSFFDM"] as string) == jsffdm)
                    sum += (decimal)row[field];
            return sum;
        }

        /// <summary>“广告服务”品目的小计销售额+小计销项税额（文化事业建设费的计费收入不得少于此数）</summary>
        public decimal Calculate65()
        {
            decimal sum = 0;
            // Picks every row whose name contains 广告 (a null name counts as empty) and adds its
            // sales subtotal and tax subtotal.
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted && (row["ZSPMMC"] as string ?? string.Empty).IndexOf("广告") >= 0)
                    sum += (decimal)row["XJXSE"] + (decimal)row["XJXXYNSE"];
            return sum;
        }

        public bool CanDelete
        {
            // Needs an editable grid and a focused data row; the new-item or group handles have no
            // DataRow.
            get { return gridView.OptionsBehavior.Editable && gridView.GetDataRow(gridView.FocusedRowHandle) != null; }
        }

        /// <summary>删除当前品目（连同附表一的品目）</summary>
        public void Delete()
        {
            DataRow row = gridView.GetDataRow(gridView.FocusedRowHandle);
            if (row == null)
                return;
            // The default button is No, so pressing Enter does not delete.
            if (MessageBox.Show("是否删除品目“" + row["ZSPMMC"] + "”？", Application.ProductName, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Removing the item first lets UpdateToSendSZPMControl drop the row, renumber and
            // raise the change event.
            DataRow item = FindItem(row["ZSPMDM"] as string);
            if (item != null)
                szpmTable.Rows.Remove(item);
            UpdateToSendSZPMControl();
        }

        public override void PostEditor()
        {
            // Commits a cell still being edited into the table before it is saved or checked.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        /// <summary>销项税额与销售额×税率相差超过1元时提示</summary>
        public void Check()
        {
            // Warns when |sales × SL − tax| is strictly greater than 1: 1000 × 0.13 against a tax
            // of 131.5 warns, and against 131 it does not. A method other than "1" or "2" is an
            // error.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                for (int j = 0; j < pairs.GetLength(0); j++)
                    if (Math.Abs((decimal)row[pairs[j, 0]] * (decimal)row["SL"] - (decimal)row[pairs[j, 1]]) > 1)
                        FormSB101.Instance.WarnList.Add(Title + "第" + (i + 1) + "行“" + row["ZSPMMC"] + "”的销项税额与销售额×税率不符。");
                if (row["JSFFDM"] as string != "1" && row["JSFFDM"] as string != "2")
                    FormSB101.Instance.ErrorList.Add(Title + "第" + (i + 1) + "行的计税方法应为1（一般计税）或2（简易计税）。");
            }
        }

        /// <summary>各品目的销售额与税额（带征税额的依据）</summary>
        public ArrayList DZInfo
        {
            get
            {
                // Lists code "01", the item code and the two subtotals for each live row whose
                // item is in DJ_SZDZ.
                ArrayList list = new ArrayList();
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted && Applies(DJ_SZDZ, row["ZSPMDM"] as string))
                        list.Add(new DZInfo("01", row["ZSPMDM"] as string, (decimal)row["XJXSE"], (decimal)row["XJXXYNSE"]));
                return list;
            }
        }

        /// <summary>保存过的申报表中各品目的销售额与税额</summary>
        public ArrayList ZenmetorDZInfo
        {
            get { return GetZenmetorDzInfo(report, DJ_SZDZ); }
        }

        /// <summary>申报表中带征的品目的销售额与税额</summary>
        public static ArrayList GetZenmetorDzInfo(SB101 sb101, DJ_SZDZ szdz)
        {
            // Does the same from a saved report; a missing report or missing rows give an empty
            // list.
            ArrayList list = new ArrayList();
            if (sb101 == null || sb101.XSMX == null || sb101.XSMX.DataRows == null)
                return list;
            foreach (SalesDetailRow row in sb101.XSMX.DataRows)
                if (Applies(szdz, row.ZSPMDM))
                    list.Add(new DZInfo("01", row.ZSPMDM, StaticLib.ToDecimal(row.XJXSE), StaticLib.ToDecimal(row.XJXXYNSE)));
            return list;
        }

        /// <summary>带征的品目（税种带征中增值税的品目）</summary>
        private static bool Applies(DJ_SZDZ szdz, string zspmdm)
        {
            // With no DJ_SZDZ data no item applies, so both lists come back empty.
            if (szdz == null || szdz.SZDZ == null)
                return false;
            foreach (TypeSzdzRow row in szdz.SZDZ)
                if (row.ZSXMDM == "01" && row.ZSPMDM == zspmdm)
                    return true;
            return false;
        }

        public override void Save(object sender)
        {
            // The sender must be an SB101; both XSMX and XSHZ are replaced in full.
            SB101 sb101 = sender as SB101;
            sb101.XSMX = new SalesDetail();
            sb101.XSMX.DataHead = Head(XSLKey);
            sb101.XSMX.DataRows = new SalesDetailRow[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                SalesDetailRow row = new SalesDetailRow();
                foreach (string field in fields)
                {
                    object value = table.Rows[i][field];
                    // Decimals are written with two to four decimals: 5 gives "5.00" and 0.065
                    // gives "0.065"; text columns are copied as they are.
                    typeof(SalesDetailRow).GetField(field).SetValue(row, value is decimal ? ((decimal)value).ToString("0.00##") : value as string);
                }
                // XH is renumbered by position, whatever the cell held.
                row.XH = (i + 1).ToString();
                sb101.XSMX.DataRows[i] = row;
            }
            sb101.XSHZ = new SalesSummary();
            sb101.XSHZ.DataHead = Head(NsrEnvironment.SBXMDM == "SB103" ? "FB102JB" : "FB102");
            sb101.XSHZ.DataRows = new SalesSummaryRow[3];
            // Summary row 1 holds method "1", row 2 holds method "2", and row 3 (null) holds both
            // added together.
            string[] kinds = { "1", "2", null };
            for (int i = 0; i < 3; i++)
            {
                SalesSummaryRow row = new SalesSummaryRow();
                row.XH = (i + 1).ToString();
                foreach (string field in fields)
                {
                    System.Reflection.FieldInfo target = typeof(SalesSummaryRow).GetField(field);
                    // Copies only fields that both exist on SalesSummaryRow and are decimal
                    // columns here.
                    if (target == null || table.Columns[field].DataType != typeof(decimal))
                        continue;
                    // For example, method-1 sales of 1000 and method-2 sales of 300 give rows of
                    // 1000.00, 300.00 and 1300.00.
                    decimal sum = kinds[i] == null ? Sum("1", field) + Sum("2", field) : Sum(kinds[i], field);
                    target.SetValue(row, sum.ToString("0.00"));
                }
                sb101.XSHZ.DataRows[i] = row;
            }
        }

        /// <summary>
        /// The builder for the heads of both the detail and the summary; only fbdm differs between
        /// them.
        /// </summary>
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
