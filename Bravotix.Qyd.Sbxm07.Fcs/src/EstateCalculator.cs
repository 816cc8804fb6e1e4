/*
 * Computes tax due and balance due for price-based and rental-based estate rows, either for one
 * grid row or for every live row of a DataTable. The NeedCalculate predicates name exactly the
 * columns each formula reads, so a caller can test an edited column before recomputing. The
 * per-row grid methods each write a single result column. CalculatePriceAll and CalculateRentalAll
 * write TaxDue and then derive BalanceDue from it in the same pass. Callers reach the methods
 * through the shared Instance, and the three formulas themselves are private.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.Fcs
{
    public class EstateCalculator
    {
        public EstateCalculator()
        {
        }

        /// <summary>
        /// Single shared instance, created during type initialization and returned by Instance.
        /// </summary>
        static private EstateCalculator instance = new EstateCalculator();
        static public EstateCalculator Instance
        {
            get
            {
                return EstateCalculator.instance;
            }
        }

        /// <summary>
        /// True exactly for the three inputs of the balance formula; matching is exact,
        /// case-sensitive string equality.
        /// </summary>
        public bool NeedCalculateBalanceDue(string field)
        {
            return field == "TaxDue" || field == "Deduction" || field == "PriorPayment";
        }

        /// <summary>
        /// Each cell must hold a boxed decimal. An empty cell (DBNull or null) makes the cast
        /// throw.
        /// </summary>
        public void CalculateBalanceDue(GridView gridView, int rowHandle)
        {
            decimal taxDue = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["TaxDue"]);
            decimal deduction = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["Deduction"]);
            decimal priorPayment = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["PriorPayment"]);
            decimal balanceDue = CalculateBalanceDue(taxDue, deduction, priorPayment);
            ReportControlUtil.SetGridColumnValue(gridView, "BalanceDue", balanceDue, rowHandle);
        }

        /// <summary>
        /// Balance is clamped at zero: tax due 100, deduction 30 and prior payment 80 give -10,
        /// returned as 0, while a prior payment of 50 gives 20.
        /// </summary>
        private decimal CalculateBalanceDue(decimal taxDue, decimal deduction, decimal priorPayment)
        {
            decimal v = taxDue - deduction - priorPayment;
            if (v < 0) return 0;
            return v;
        }

        /// <summary>
        /// True exactly for the six inputs of the price-based formula below.
        /// </summary>
        public bool NeedCalculatePriceBaseTaxDue(string field)
        {
            return
            field == "Ratio" ||
            field == "Rate" ||
            field == "BeginDate" ||
            field == "EndDate" ||
            field == "Price" ||
            field == "RentalPrice";
        }

        private UserControlRealEstate reportEstate
        {
            get
            {
                return UserControlRealEstate.Instance;
            }
        }

        /// <summary>
        /// Computes (price - rentalPrice) × ratio × rate ÷ 12 × months, rounded by
        /// ReportHelper.Round. The dates arrive as object so that an empty cell (DBNull) is
        /// accepted and simply yields zero.
        /// </summary>
        private decimal CalculatePriceBaseTaxDue(decimal ratio,
                                                 decimal rate,
                                                 object beginDate,
                                                 object endDate,
                                                 decimal price,
                                                 decimal rentalPrice)
        {
            decimal taxDue = 0;
            // A zero ratio or rate, or either date not being a DateTime, leaves tax due at zero.
            if (ratio != 0 && rate != 0 && beginDate is DateTime && endDate is DateTime)
            {
                // Price net of the rented share. When this is zero or negative the tax due is zero.
                taxDue = Math.Max(price - rentalPrice, 0);
                if (taxDue > 0)
                {
                    // Counts calendar months inclusively and ignores the day: beginning in month 3
                    // and ending in month 8 of one year gives 8 - 3 + 1 = 6, and both dates in the
                    // same month give 1.
                    int months = ((DateTime)endDate).Year * 12 + ((DateTime)endDate).Month - ((DateTime)beginDate).Year * 12 - ((DateTime)beginDate).Month + 1;
                    // Example: price 1000, rental price 200, ratio 0.7, rate 0.012 and 6 months
                    // give 800 × 0.7 × 0.012 ÷ 12 × 6 = 3.36 before rounding.
                    taxDue = ReportHelper.Round(taxDue * ratio * rate / 12 * months);
                }
            }
            return taxDue;
        }

        /// <summary>
        /// For each row it recomputes TaxDue first, so BalanceDue uses the new TaxDue together with
        /// the row's current Deduction and PriorPayment.
        /// </summary>
        public void CalculatePriceAll(DataTable dataTable)
        {
            // CurrentRows already includes added rows, so this selects every row not marked
            // deleted; deleted rows, whose current values cannot be read, are skipped.
            foreach (DataRow dataRow in dataTable.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.CurrentRows))
            {
                decimal ratio = (decimal)dataRow["Ratio"];
                decimal rate = (decimal)dataRow["Rate"];
                object beginDate = dataRow["BeginDate"];
                object endDate = dataRow["EndDate"];
                decimal price = (decimal)dataRow["Price"];
                decimal rentalPrice = (decimal)dataRow["RentalPrice"];
                decimal taxDue = CalculatePriceBaseTaxDue(ratio, rate, beginDate, endDate, price, rentalPrice);
                dataRow["TaxDue"] = taxDue;
                decimal deduction = (decimal)dataRow["Deduction"];
                decimal priorPayment = (decimal)dataRow["PriorPayment"];
                decimal balanceDue = CalculateBalanceDue(taxDue, deduction, priorPayment);
                dataRow["BalanceDue"] = balanceDue;
            }
        }

        /// <summary>
        /// Writes only TaxDue. BalanceDue for this row needs a separate CalculateBalanceDue call.
        /// </summary>
        public void CalculatePriceBaseTaxDue(GridView gridView, int rowHandle)
        {
            decimal ratio = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["Ratio"]);
            decimal rate = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["Rate"]);
            object beginDate = gridView.GetRowCellValue(rowHandle, gridView.Columns["BeginDate"]);
            object endDate = gridView.GetRowCellValue(rowHandle, gridView.Columns["EndDate"]);
            decimal price = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["Price"]);
            decimal rentalPrice = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["RentalPrice"]);
            decimal taxDue = CalculatePriceBaseTaxDue(ratio, rate, beginDate, endDate, price, rentalPrice);
            ReportControlUtil.SetGridColumnValue(gridView, "TaxDue", taxDue, rowHandle);
        }

        /// <summary>
        /// True exactly for the two inputs of the rental formula.
        /// </summary>
        public bool NeedCalculateRentalBaseTaxDue(string field)
        {
            return field == "Rate" || field == "RentalIncome";
        }

        /// <summary>
        /// Same two-step pass as CalculatePriceAll, but TaxDue comes from rental income times rate.
        /// </summary>
        public void CalculateRentalAll(DataTable dataTable)
        {
            foreach (DataRow dataRow in dataTable.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.CurrentRows))
            {
                decimal rate = (decimal)dataRow["Rate"];
                decimal rentalIncome = (decimal)dataRow["RentalIncome"];
                decimal taxDue = CalculateRentalBaseTaxDue(rentalIncome, rate);
                dataRow["TaxDue"] = taxDue;
                decimal deduction = (decimal)dataRow["Deduction"];
                decimal priorPayment = (decimal)dataRow["PriorPayment"];
                decimal balanceDue = CalculateBalanceDue(taxDue, deduction, priorPayment);
                dataRow["BalanceDue"] = balanceDue;
            }
        }

        public void CalculateRentalBaseTaxDue(GridView gridView, int rowHandle)
        {
            decimal rate = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["Rate"]);
            decimal rentalIncome = (decimal)gridView.GetRowCellValue(rowHandle, gridView.Columns["RentalIncome"]);
            decimal taxDue = CalculateRentalBaseTaxDue(rentalIncome, rate);
            ReportControlUtil.SetGridColumnValue(gridView, "TaxDue", taxDue, rowHandle);
        }

        /// <summary>
        /// Example: income 10000 at rate 0.12 gives 1200 before rounding. There is no zero clamp
        /// here, unlike the balance formula.
        /// </summary>
        private decimal CalculateRentalBaseTaxDue(decimal income, decimal rate)
        {
            return ReportHelper.Round(income * rate);
        }

    }
}
