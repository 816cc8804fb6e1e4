/*
 * Builds two relief tables, FB147 for price-based buildings and FB148 for rented ones, and shows
 * each table in its own DevExpress grid on one page. In each grid only the Deduction column can be
 * edited. A changed Deduction makes UserControlRealEstate.Instance recalculate, and then the
 * changed event is raised. Save first commits any pending grid edit. It then copies the current
 * rows of both tables into the Fcs body as rows numbered from 1.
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
    /// 房产税减免税明细页：the reliefs of the price-based buildings (FB147) and of the rented ones
    /// (FB148), with the columns EstateHelper fills; each is tied to its building by ParentID.
    /// For EstateMediator and EstateHelper: one shared page (Instance); a changed relief is
    /// summed into its building by the mediator.
    /// </summary>
    public class UserControlDeduction : UserControlSBXMBase
    {
        /// <summary>
        /// Backing field of Instance. It is null until first use and is replaced once the page it
        /// holds has been disposed.
        /// </summary>
        private static UserControlDeduction instance = null;
        private DataTable tablePriceDeduction;
        private DataTable tableRentalDeduction;
        private GridControl gridPrice, gridRental;
        private GridView viewPrice, viewRental;

        public UserControlDeduction()
        {
            // Both tables get the ten shared columns in the loop below. Each then gets the columns
            // only its kind of relief needs.
            tablePriceDeduction = new DataTable("FB147");
            tableRentalDeduction = new DataTable("FB148");
            foreach (DataTable table in new DataTable[] { tablePriceDeduction, tableRentalDeduction })
            {
                table.Columns.Add("Index", typeof(int));
                table.Columns.Add("ID", typeof(string));
                table.Columns.Add("DeductionCode", typeof(string));
                table.Columns.Add("DeductionName", typeof(string));
                table.Columns.Add("BeginDate", typeof(DateTime));
                table.Columns.Add("EndDate", typeof(DateTime));
                // Amount columns default to 0, so new rows start at 0 rather than DBNull.
                table.Columns.Add("MonthDeduction", typeof(decimal)).DefaultValue = 0m;
                table.Columns.Add("Deduction", typeof(decimal)).DefaultValue = 0m;
                table.Columns.Add("Rate", typeof(decimal)).DefaultValue = 0m;
                table.Columns.Add("ParentID", typeof(string));
            }
            // Price-based rows also carry the original value and the taxable ratio. Rented rows
            // carry the rental income and the rental's ID.
            tablePriceDeduction.Columns.Add("Price", typeof(decimal)).DefaultValue = 0m;
            tablePriceDeduction.Columns.Add("Ratio", typeof(decimal)).DefaultValue = 0m;
            tableRentalDeduction.Columns.Add("RentalIncome", typeof(decimal)).DefaultValue = 0m;
            tableRentalDeduction.Columns.Add("RentalID", typeof(string));

            Label title = new Label();
            title.Text = Title;
            title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(0, 4, 900, 28);
            panelContent.Controls.Add(title);
            // The fixed tops stack a caption and a 200-pixel grid for each table. The first grid
            // ends at 58 + 200 = 258, so the second caption sits at 266.
            AddLabel("一、从价计征房产税减免", 36);
            viewPrice = AddGrid(tablePriceDeduction, 58, out gridPrice,
                new string[] { "Index", "ID", "DeductionCode", "DeductionName", "BeginDate", "EndDate", "Price", "Ratio", "Rate", "MonthDeduction", "Deduction" },
                new string[] { "序号", "房产编号", "减免性质代码", "减免性质", "减免起始日期", "减免终止日期", "减免税房产原值", "计税比例", "税率", "月减免税额", "本期减免税额" });
            AddLabel("二、从租计征房产税减免", 266);
            viewRental = AddGrid(tableRentalDeduction, 288, out gridRental,
                new string[] { "Index", "ID", "RentalID", "DeductionCode", "DeductionName", "RentalIncome", "Rate", "Deduction" },
                new string[] { "序号", "房产编号", "出租序号", "减免性质代码", "减免性质", "减免税租金收入", "税率", "本期减免税额" });
            Size = new Size(930, 510);
        }

        private void AddLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(0, top, 400, 20);
            panelContent.Controls.Add(label);
        }

        /// <summary>
        /// Builds one grid bound to table, with one 80-pixel column per entry of fields. captions
        /// is read at the same index, so it needs at least as many entries as fields. The control
        /// comes back through grid and the view is returned.
        /// </summary>
        private GridView AddGrid(DataTable table, int top, out GridControl grid, string[] fields, string[] captions)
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
                // Every field but Deduction is read-only, whatever the view's Editable setting is.
                if (fields[i] != "Deduction")
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                else
                {
                    // Deduction also gets a sum in the footer, which ShowFooter below makes
                    // visible, giving each table's total relief.
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.FieldName = "Deduction";
                }
                view.Columns.Add(column);
            }
            view.OptionsView.ShowFooter = true;
            grid.DataSource = table;
            grid.SetBounds(0, top, 900, 200);
            // Both views share this handler, which acts only on Deduction changes.
            view.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(view_CellValueChanged);
            panelContent.Controls.Add(grid);
            return view;
        }

        /// <summary>共用的减免税明细页</summary>
        public static UserControlDeduction Instance
        {
            get
            {
                // A disposed page is replaced by a new one whose tables start empty, so rows held
                // by the old page are not carried over.
                if (instance == null || instance.IsDisposed)
                    instance = new UserControlDeduction();
                return instance;
            }
        }

        /// <summary>从价计征减免（FB147）</summary>
        public DataTable TablePriceDeducion
        {
            get { return tablePriceDeduction; }
        }

        /// <summary>从租计征减免（FB148）</summary>
        public DataTable TableRentalDeduction
        {
            get { return tableRentalDeduction; }
        }

        public override string Title
        {
            get { return "房产税减免税明细表"; }
        }

        protected override string XSLKey
        {
            get { return "FB147"; }
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Rows are editable only while the current folder is ToSend. In any other folder both
            // grids are view-only.
            viewPrice.OptionsBehavior.Editable = viewRental.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridPrice.RefreshDataSource();
            gridRental.RefreshDataSource();
        }

        private void view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only a change of Deduction matters. Recalculate runs before the changed event is
            // raised.
            if (e.Column.FieldName != "Deduction")
                return;
            UserControlRealEstate.Instance.Recalculate();
            TrigZenmetorChangedEvent();
        }

        public override void PostEditor()
        {
            // A value still in an open cell editor is not yet in the DataTable. Closing the editor
            // and updating the current row push it in, for each view.
            viewPrice.CloseEditor();
            viewPrice.UpdateCurrentRow();
            viewRental.CloseEditor();
            viewRental.UpdateCurrentRow();
        }

        private static decimal Number(DataRow row, string field)
        {
            // DBNull reads as 0. Any other value must be a boxed decimal, or the cast throws.
            return row[field] == DBNull.Value ? 0 : (decimal)row[field];
        }

        /// <summary>把减免明细写入申报表（FB147、FB148）</summary>
        public override void Save(object sender)
        {
            // Open edits are committed first, so a Deduction still being typed is part of the
            // saved rows.
            PostEditor();
            // sender must be the Fcs statement. Its Body receives both arrays, replacing the rows
            // it held.
            FcsBody body = (sender as Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs).Body;
            ArrayList prices = new ArrayList();
            // CurrentRows leaves out deleted rows. The empty filter and sort keep the rows in
            // table order.
            foreach (DataRow row in tablePriceDeduction.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                PriceBaseDeductionRow price = new PriceBaseDeductionRow();
                // Index is renumbered from 1 in that order instead of copying the table's Index
                // column, so three rows give 1, 2 and 3.
                price.Index = (prices.Count + 1).ToString();
                price.EstateID = row["ID"] as string;
                // BeginDate and EndDate must be set, because the casts throw on DBNull. Both dates
                // are written as yyyyMMdd.
                price.BeginDate = ((DateTime)row["BeginDate"]).ToString("yyyyMMdd");
                price.EndDate = ((DateTime)row["EndDate"]).ToString("yyyyMMdd");
                price.Price = Number(row, "Price").ToString();
                price.Ratio = Number(row, "Ratio").ToString();
                price.Rate = Number(row, "Rate").ToString();
                price.DeductionCode = row["DeductionCode"] as string;
                price.Deduction = Number(row, "Deduction").ToString();
                price.ParentID = row["ParentID"] as string;
                prices.Add(price);
            }
            ArrayList rentals = new ArrayList();
            foreach (DataRow row in tableRentalDeduction.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                RentalBaseDeductionRow rental = new RentalBaseDeductionRow();
                rental.Index = (rentals.Count + 1).ToString();
                rental.EstateID = row["ID"] as string;
                rental.RentalID = row["RentalID"] as string;
                rental.RentalIncome = Number(row, "RentalIncome").ToString();
                rental.Rate = Number(row, "Rate").ToString();
                rental.DeductionCode = row["DeductionCode"] as string;
                rental.Deduction = Number(row, "Deduction").ToString();
                rental.ParentID = row["ParentID"] as string;
                rentals.Add(rental);
            }
            // ToArray with the element type gives typed arrays. With no current rows, the arrays
            // are empty rather than null.
            body.PriceBaseDeductionRows = (PriceBaseDeductionRow[])prices.ToArray(typeof(PriceBaseDeductionRow));
            body.RentalBaseDeductionRows = (RentalBaseDeductionRow[])rentals.ToArray(typeof(RentalBaseDeductionRow));
        }
    }
}
