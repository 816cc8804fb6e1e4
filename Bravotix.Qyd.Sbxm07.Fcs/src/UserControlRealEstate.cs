/*
 * The return page holds two DataTables, one for price-based buildings and one for rented
 * buildings, each shown in its own grid with column sums in the footer. Both tables end with the
 * same four money columns: TaxDue, Deduction, PriorPayment and BalanceDue. The footer totals and
 * SE both rely on those columns. A user edit goes through one CellValueChanged handler to
 * EstateCalculator. Bulk writes raise the loading flag so that they trigger no per-cell
 * recalculation or change event. Save copies the current rows into the return body, renumbering
 * them and filling rental dates from the period.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.RealEstate;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.Fcs
{
    /// <summary>
    /// 房产税纳税申报表页（SB016）：the price-based buildings (从价计征, FB145) and the rented ones (从租计征,
    /// FB146), with the columns EstateHelper fills and EstateCalculator computes. For its
    /// callers (EstateMediator, EstateCalculator, EstateHelper): one shared page (Instance); an edit
    /// recomputes the row's tax through the calculator, and a tax or deduction that changes
    /// recomputes its balance.
    /// </summary>
    public class UserControlRealEstate : UserControlSBXMBase
    {
        /// <summary>
        /// Backing field for Instance; it is replaced whenever the previous page has been disposed.
        /// </summary>
        private static UserControlRealEstate instance = null;
        private DataTable tablePrice;
        private DataTable tableRental;
        private GridControl gridPrice, gridRental;
        private GridView viewPrice, viewRental;
        private Label labelHead;
        private Label labelCA;
        /// <summary>
        /// While true, view_CellValueChanged neither recalculates nor raises the change event.
        /// </summary>
        private bool loading;

        public UserControlRealEstate()
        {
            // The money columns default to 0, so new rows start at zero, while text and date
            // columns start as DBNull.
            tablePrice = new DataTable("FB145");
            tablePrice.Columns.Add("Index", typeof(int));
            tablePrice.Columns.Add("EstateID", typeof(string));
            tablePrice.Columns.Add("TaxType", typeof(string));
            tablePrice.Columns.Add("TaxCode", typeof(string));
            tablePrice.Columns.Add("Price", typeof(decimal)).DefaultValue = 0m;
            tablePrice.Columns.Add("RentalPrice", typeof(decimal)).DefaultValue = 0m;
            tablePrice.Columns.Add("Ratio", typeof(decimal)).DefaultValue = 0m;
            tablePrice.Columns.Add("Rate", typeof(decimal)).DefaultValue = 0m;
            tablePrice.Columns.Add("BeginDate", typeof(DateTime));
            tablePrice.Columns.Add("EndDate", typeof(DateTime));
            tablePrice.Columns.Add("InternalID", typeof(string));
            tableRental = new DataTable("FB146");
            tableRental.Columns.Add("Index", typeof(int));
            tableRental.Columns.Add("EstateID", typeof(string));
            tableRental.Columns.Add("RentalID", typeof(string));
            tableRental.Columns.Add("CertificateID", typeof(string));
            tableRental.Columns.Add("Address", typeof(string));
            tableRental.Columns.Add("Tenant", typeof(string));
            tableRental.Columns.Add("TaxType", typeof(string));
            tableRental.Columns.Add("TaxCode", typeof(string));
            tableRental.Columns.Add("RentalIncome", typeof(decimal)).DefaultValue = 0m;
            tableRental.Columns.Add("Rate", typeof(decimal)).DefaultValue = 0m;
            tableRental.Columns.Add("InternalID", typeof(string));
            // The four money columns are added last, in this order, to both tables. AddGrid sums
            // the last four fields of each list, so each list must end with them.
            foreach (DataTable table in new DataTable[] { tablePrice, tableRental })
                foreach (string field in new string[] { "TaxDue", "Deduction", "PriorPayment", "BalanceDue" })
                    table.Columns.Add(field, typeof(decimal)).DefaultValue = 0m;

            Label title = new Label();
            title.Text = "房产税纳税申报表";
            title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(0, 4, 1000, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 1000, 20);
            panelContent.Controls.Add(title);
            panelContent.Controls.Add(labelHead);
            AddLabel("一、从价计征房产税", 60);
            // The third array lists the editable columns. Tax due, deduction and balance are
            // computed and read-only, while prior payment can be typed in.
            viewPrice = AddGrid(tablePrice, 82, out gridPrice,
                new string[] { "Index", "EstateID", "Price", "RentalPrice", "Ratio", "Rate", "BeginDate", "EndDate", "TaxDue", "Deduction", "PriorPayment", "BalanceDue" },
                new string[] { "序号", "房产编号", "房产原值", "出租房产原值", "计税比例", "税率", "所属期起", "所属期止", "本期应纳税额", "本期减免税额", "本期已缴税额", "本期应补(退)税额" },
                new string[] { "Price", "RentalPrice", "Ratio", "Rate", "BeginDate", "EndDate", "PriorPayment" });
            AddLabel("二、从租计征房产税", 290);
            // The rental grid has no date columns; Save gives every rental row the return's own
            // period.
            viewRental = AddGrid(tableRental, 312, out gridRental,
                new string[] { "Index", "EstateID", "RentalID", "CertificateID", "Address", "Tenant", "RentalIncome", "Rate", "TaxDue", "Deduction", "PriorPayment", "BalanceDue" },
                new string[] { "序号", "房产编号", "出租序号", "房产证号", "房屋坐落地址", "承租方名称", "本期申报租金收入", "税率", "本期应纳税额", "本期减免税额", "本期已缴税额", "本期应补(退)税额" },
                new string[] { "RentalIncome", "Rate", "PriorPayment" });
            labelCA = new Label();
            labelCA.SetBounds(0, 524, 600, 36);
            panelContent.Controls.Add(labelCA);
            Size = new Size(1030, 580);
        }

        private void AddLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(0, top, 400, 20);
            panelContent.Controls.Add(label);
        }

        /// <summary>
        /// Builds one column per field, 80 pixels wide, and makes a column read-only unless its
        /// field is in inputs. The last four fields get footer sums: in a 12-field list, positions
        /// 8 to 11. Both grids share one change handler.
        /// </summary>
        private GridView AddGrid(DataTable table, int top, out GridControl grid, string[] fields, string[] captions, string[] inputs)
        {
            grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = 80;
                if (Array.IndexOf(inputs, fields[i]) < 0)
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                if (i >= fields.Length - 4)
                {
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.FieldName = fields[i];
                }
                view.Columns.Add(column);
            }
            view.OptionsView.ShowFooter = true;
            grid.DataSource = table;
            grid.SetBounds(0, top, 1000, 200);
            view.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(view_CellValueChanged);
            panelContent.Controls.Add(grid);
            return view;
        }

        /// <summary>共用的房产税申报表页</summary>
        public static UserControlRealEstate Instance
        {
            get
            {
                // After disposal a new page with empty tables is built, so the next form never
                // reuses a dead control.
                if (instance == null || instance.IsDisposed)
                    instance = new UserControlRealEstate();
                return instance;
            }
        }

        /// <summary>从价计征明细（FB145）</summary>
        public DataTable TablePrice
        {
            get { return tablePrice; }
        }

        /// <summary>从租计征明细（FB146）</summary>
        public DataTable TableRental
        {
            get { return tableRental; }
        }

        public override string Title
        {
            get { return "房产税纳税申报表"; }
        }

        /// <summary>
        /// DBNull reads as 0; any other value is cast directly, which relies on the column being
        /// typed decimal.
        /// </summary>
        private static decimal Number(DataRow row, string field)
        {
            return row[field] == DBNull.Value ? 0 : (decimal)row[field];
        }

        /// <summary>本期应补(退)税额合计</summary>
        public decimal SE
        {
            // CurrentRows leaves out deleted rows. Balances of 120.00 and -20.00 for price rows
            // plus 300.00 for a rental row give 400.00.
            get
            {
                decimal se = 0;
                foreach (DataTable table in new DataTable[] { tablePrice, tableRental })
                    foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
                        se += Number(row, "BalanceDue");
                return se;
            }
        }

        /// <summary>表头与可否修改；数据由窗体通过EstateHelper装入两个表</summary>
        public override void LoadZenmetorControl()
        {
            // The base class loads first; then the header is rebuilt from taxpayer information and
            // the period.
            base.LoadZenmetorControl();
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
            // Both grids are editable only for a return in the to-send folder.
            viewPrice.OptionsBehavior.Editable = viewRental.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridPrice.RefreshDataSource();
            gridRental.RefreshDataSource();
        }

        /// <summary>保存过的申报表的已缴税额（EstateHelper.LoadReport 不读它）</summary>
        public void LoadPriorPayments(Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs report)
        {
            // Rows are matched by position: saved row i goes to table row i, and extra rows on
            // either side are ignored.
            loading = true;
            if (report.Body.PriceBaseRows != null)
                for (int i = 0; i < report.Body.PriceBaseRows.Length && i < tablePrice.Rows.Count; i++)
                    tablePrice.Rows[i]["PriorPayment"] = decimal.Parse(report.Body.PriceBaseRows[i].PriorPayment);
            if (report.Body.RentalBaseRows != null)
                for (int i = 0; i < report.Body.RentalBaseRows.Length && i < tableRental.Rows.Count; i++)
                    tableRental.Rows[i]["PriorPayment"] = decimal.Parse(report.Body.RentalBaseRows[i].PriorPayment);
            loading = false;
        }

        private void view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (loading)
                return;
            GridView view = sender as GridView;
            string field = e.Column.FieldName;
            // At most one calculation runs per edit. On the grid being edited, a field that needs
            // tax due recalculates tax due; otherwise a field that needs a balance recalculates
            // the balance.
            if (view == viewPrice && EstateCalculator.Instance.NeedCalculatePriceBaseTaxDue(field))
                EstateCalculator.Instance.CalculatePriceBaseTaxDue(view, e.RowHandle);
            else if (view == viewRental && EstateCalculator.Instance.NeedCalculateRentalBaseTaxDue(field))
                EstateCalculator.Instance.CalculateRentalBaseTaxDue(view, e.RowHandle);
            else if (EstateCalculator.Instance.NeedCalculateBalanceDue(field))
                EstateCalculator.Instance.CalculateBalanceDue(view, e.RowHandle);
            // Raised for every user edit, even when no calculation ran.
            TrigZenmetorChangedEvent();
        }

        /// <summary>重算全部（减免改变之后）并刷新</summary>
        public void Recalculate()
        {
            // The finally block lowers the flag even if CalculateAll throws, so later edits are
            // still handled.
            loading = true;
            try
            {
                EstateMediator.Instance.CalculateAll();
            }
            finally
            {
                loading = false;
            }
            // The grids refresh afterwards so that they show the values the mediator wrote.
            gridPrice.RefreshDataSource();
            gridRental.RefreshDataSource();
        }

        /// <summary>
        /// Commits a value still in an open cell editor to its row, so Check and Save see it.
        /// </summary>
        public override void PostEditor()
        {
            viewPrice.CloseEditor();
            viewPrice.UpdateCurrentRow();
            viewRental.CloseEditor();
            viewRental.UpdateCurrentRow();
        }

        /// <summary>
        /// 检查从价计征房产的所属期：a period ending before it begins is refused with a message.
        /// </summary>
        public bool Check()
        {
            PostEditor();
            // i counts deleted rows too, so the row number in the message is the table position
            // plus one, not the Index column.
            for (int i = 0; i < tablePrice.Rows.Count; i++)
            {
                DataRow row = tablePrice.Rows[i];
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // A row with either date missing is not checked here.
                if (row["BeginDate"] is DateTime && row["EndDate"] is DateTime && (DateTime)row["EndDate"] < (DateTime)row["BeginDate"])
                {
                    MessageBox.Show(this, "从价计征第" + (i + 1) + "行所属期止不能早于所属期起！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>把从价、从租明细写入申报表（FB145、FB146）</summary>
        public override void Save(object sender)
        {
            PostEditor();
            FcsBody body = (sender as Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs).Body;
            ArrayList prices = new ArrayList();
            // Only current rows are written, and Index is renumbered from 1 in table order. If
            // rows 1, 2 and 3 exist and row 2 was deleted, they are saved as 1 and 2.
            foreach (DataRow row in tablePrice.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                PriceBaseRow price = new PriceBaseRow();
                price.Index = (prices.Count + 1).ToString();
                price.EstateID = row["EstateID"] as string;
                price.TaxTypeCode = row["TaxType"] as string;
                price.TaxCode = row["TaxCode"] as string;
                price.Price = Number(row, "Price").ToString();
                price.RentalPrice = Number(row, "RentalPrice").ToString();
                price.Ratio = Number(row, "Ratio").ToString();
                price.Rate = Number(row, "Rate").ToString();
                // These casts require both dates to be set on every price row.
                price.BeginDate = ((DateTime)row["BeginDate"]).ToString("yyyyMMdd");
                price.EndDate = ((DateTime)row["EndDate"]).ToString("yyyyMMdd");
                price.TaxDue = Number(row, "TaxDue").ToString();
                price.Deduction = Number(row, "Deduction").ToString();
                price.PriorPayment = Number(row, "PriorPayment").ToString();
                price.BalanceDue = Number(row, "BalanceDue").ToString();
                price.InternalID = row["InternalID"] as string;
                prices.Add(price);
            }
            ArrayList rentals = new ArrayList();
            foreach (DataRow row in tableRental.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                RentalBaseRow rental = new RentalBaseRow();
                rental.Index = (rentals.Count + 1).ToString();
                rental.EstateID = row["EstateID"] as string;
                rental.RentalID = row["RentalID"] as string;
                rental.CertificateID = row["CertificateID"] as string;
                rental.Address = row["Address"] as string;
                rental.Tenant = row["Tenant"] as string;
                rental.TaxTypeCode = row["TaxType"] as string;
                rental.TaxCode = row["TaxCode"] as string;
                rental.RentalIncome = Number(row, "RentalIncome").ToString();
                rental.Rate = Number(row, "Rate").ToString();
                // Rental rows carry no dates of their own, so the return's period is written for
                // each.
                rental.BeginDate = SSQS.ToString("yyyyMMdd");
                rental.EndDate = SSQZ.ToString("yyyyMMdd");
                rental.TaxDue = Number(row, "TaxDue").ToString();
                rental.Deduction = Number(row, "Deduction").ToString();
                rental.PriorPayment = Number(row, "PriorPayment").ToString();
                rental.BalanceDue = Number(row, "BalanceDue").ToString();
                rental.InternalID = row["InternalID"] as string;
                rentals.Add(rental);
            }
            // Both arrays replace anything the body already held.
            body.PriceBaseRows = (PriceBaseRow[])prices.ToArray(typeof(PriceBaseRow));
            body.RentalBaseRows = (RentalBaseRow[])rentals.ToArray(typeof(RentalBaseRow));
        }

        protected override Label caLabel
        {
            // The label at the bottom of the page, used for the CA signature text.
            get { return labelCA; }
        }

        public override Point CALocation
        {
            // The signature sits at x=600 on the same line as labelCA.
            get { return new Point(600, labelCA.Top); }
        }
    }
}
