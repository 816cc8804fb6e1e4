/*
 * Recalculates a 15-row by 9-column stamp-duty detail grid on the shared UserControlStamp, where
 * rows 1 to 14 are item rows and row 15 holds column totals. Calculate is the entry point after an
 * edit. It chooses a per-row formula from the changed column: tax due comes from amount, base,
 * ratio and the row's rate, and the balance comes from tax due, prior payment and deduction. It
 * then refreshes that column's total. Every cell read and write goes through FindEdior and
 * SetEditorValue on that control.
 */
namespace Bravotix.Qyd.Sbxm07.FB150
{
    /// <summary>
    /// FB150计算类
    /// </summary>
    public class FB150Calculator
    {
        /// <summary>
        /// 计税金额
        /// </summary>
        public const int TaxableAmountColumn = 1;
        /// <summary>
        /// 核定依据
        /// </summary>
        public const int VerificationBaseColumn = 2;
        /// <summary>
        /// 核定比例
        /// </summary>
        public const int VerificationRatioColumn = 3;
        /// <summary>
        /// 税率
        /// </summary>
        public const int RateColumn = 4;
        /// <summary>
        /// 应纳税额
        /// </summary>
        public const int TaxDueColumn = 5;
        /// <summary>
        /// 本期已缴税额
        /// </summary>
        public const int PriorPaymentColumn = 6;
        /// <summary>
        /// 减免税代码
        /// </summary>
        public const int DeductionCodeColumn = 7;
        /// <summary>
        /// 减免税额
        /// </summary>
        public const int DeductionColumn = 8;
        /// <summary>
        /// 应补(退)税额
        /// </summary>
        public const int BalanceDueColumn = 9;

        /// <summary>
        /// 空单元格赋值的变量
        /// </summary>
        public const string EmptyCellText = "--";

        /// <summary>
        /// The row numbered RowCount is the total row, which ReadOnlyRow, EmptyCell and both
        /// CalculateSum methods rely on.
        /// </summary>
        public const int RowCount = 15;
        /// <summary>
        /// Last column that CalculateSum() visits; columns are numbered from 1 to match the column
        /// constants.
        /// </summary>
        public const int ColumnCount = 9;

        /// <summary>
        /// 税种各税目的税率
        /// </summary>
        public static string[] Rates = new string[] { "0.3", "0.5", "0.5", "0.3", "1", "0.5", "1", "0.05", "1", "0.3", "0.5", "0.5", "5", "5" };
        /// <summary>
        /// Field names in column order, read at column minus one by GetFieldByColumn.
        /// </summary>
        private static string[] fields = new string[] { "TaxableAmount", "VerificationBase", "VerificationRatio", "Rate", "TaxDue", "PriorPayment", "DeductionCode", "Deduction", "BalanceDue" };

        private static FB150Calculator instance = null;

        public FB150Calculator()
        {

        }

        /// <summary>
        /// 获取单实例
        /// </summary>
        public static FB150Calculator Instance
        {
            get
            {
                // Created on first access; the constructor is public, so other instances can
                // exist, but all of them work on the same UserControlStamp.Instance.
                if (instance == null)
                    instance = new FB150Calculator();
                return instance;
            }
        }

        /// <summary>
        /// 报表界面控件（台账明细表）
        /// </summary>
        private UserControlStamp reportControl
        {
            get { return UserControlStamp.Instance; }
        }

        /// <summary>
        /// 返回指定行的税率，第13行及以后按原值返回，其余行按千分比换算
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal GetRate(int row)
        {
            // Row 1 maps to Rates[0]. For example, row 1 gives 0.3 / 1000 = 0.0003, while row 13
            // gives 5 unchanged.
            if (row >= 13)
                return decimal.Parse(Rates[row - 1]);
            else
                return decimal.Parse(Rates[row - 1]) / 1000;
        }

        /// <summary>
        /// 返回指定列是否只读
        /// </summary>
        /// <param name="column">报表列号（从1开始计数）</param>
        /// <returns></returns>
        public bool ReadOnlyColumn(int column)
        {
            return column == FB150Calculator.TaxDueColumn || column == FB150Calculator.BalanceDueColumn
                || column == FB150Calculator.VerificationBaseColumn 
                || column == FB150Calculator.VerificationRatioColumn
                || column == FB150Calculator.PriorPaymentColumn;
        }

        public string GetFieldByColumn(int column)
        {
            // Column 1 gives "TaxableAmount" and column 9 gives "BalanceDue".
            return fields[column - 1];
        }

        /// <summary>
        /// 返回指定是否指定行为只读（合计行）
        /// </summary>
        /// <param name="row">报表行号（从1开始计数）</param>
        /// <returns></returns>
        public bool ReadOnlyRow(int row)
        {
            return row == FB150Calculator.RowCount;
        }

        /// <summary>
        /// 印花税明细表中的空单元格
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public bool EmptyCell(int row, int col)
        {
            // Verification base is blank in rows 12 to 15, and the total row also leaves amount
            // and rate blank, so their totals are skipped.
            return (row >= 12 && row <= FB150Calculator.RowCount && col == 2) 
                || ((row == FB150Calculator.RowCount) && (col == 1 || col == 4));
        }

        /// <summary>
        /// 进行报表的计算
        /// </summary>
        /// <param name="changedRow">发生修改的行</param>
        /// <param name="changedColumn">发生修改的列</param>
        public void Calculate(int changedRow, int changedColumn)
        {
            // Columns 1 to 3 feed the tax-due formula; the rate column (4) goes to the switch and
            // matches no case.
            if (changedColumn < FB150Calculator.RateColumn)
            {
                CalculateTaxDue(changedRow);
            }
            else
            {
                // Columns 4, 7 and 9 change no per-row value here and only get their own total
                // refreshed.
                switch (changedColumn)
                {
                    case FB150Calculator.PriorPaymentColumn:
                    case FB150Calculator.DeductionColumn:
                    case FB150Calculator.TaxDueColumn:
                        CalculateBanlanceDue(changedRow);
                        break;
                }
            }
            // Only the edited column's total is refreshed in this call.
            CalculateSum(changedColumn);
        }

        /// <summary>
        /// 计算应纳税额
        /// </summary>
        /// <param name="row">发生修改的行</param>
        /// <returns>若数据项的值发生了修改，返回true，否则返回false</returns>
        private bool CalculateTaxDue(int row)
        {
            // The two parts are rounded separately and then added. For example, row 1 with amount
            // 10000 and base 0 gives 10000 × 0.0003 = 3, plus 0.
            decimal TaxDue = Bravotix.Qyd.Data.ReportHelper.Round(reportControl.FindEdior(row, TaxableAmountColumn).Value * FB150Calculator.GetRate(row))
                + Bravotix.Qyd.Data.ReportHelper.Round(reportControl.FindEdior(row, VerificationBaseColumn).Value * reportControl.FindEdior(row, VerificationRatioColumn).Value * FB150Calculator.GetRate(row));
            return reportControl.SetEditorValue(reportControl.FindEdior(row, FB150Calculator.TaxDueColumn), TaxDue);
        }

        /// <summary>
        /// 计算应退(补)税额
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool CalculateBanlanceDue(int row)
        {
            // There is no floor, so a result such as 3 − 1 − 0.5 = 1.5 can also come out negative.
            decimal amount = reportControl.FindEdior(row, FB150Calculator.TaxDueColumn).Value
                - reportControl.FindEdior(row, FB150Calculator.PriorPaymentColumn).Value
                - reportControl.FindEdior(row, FB150Calculator.DeductionColumn).Value;
            return reportControl.SetEditorValue(reportControl.FindEdior(row, FB150Calculator.BalanceDueColumn), amount);
        }

        /// <summary>
        /// 重新进行所有列的合计数计算
        /// </summary>
        public void CalculateSum()
        {
            for (int col = TaxableAmountColumn; col <= ColumnCount; col++)
            {
                // Columns 1, 2 and 4 are blank in the total row and column 7 holds codes, so only
                // columns 3, 5, 6, 8 and 9 are totalled.
                switch (col)
                {
                    case TaxableAmountColumn:
                    case VerificationBaseColumn:
                    case RateColumn:
                    case DeductionCodeColumn:
                        continue;
                }
                CalculateSum(col);
            }
        }

        /// <summary>
        /// 计算某一列的合计
        /// </summary>
        /// <param name="column">如果该列在合计行为空单元格，直接返回；否则进行合计</param>
        private void CalculateSum(int column)
        {
            if (EmptyCell(RowCount, column))
                return;
            decimal sum = 0;
            // The loop stops before RowCount so that the total row does not add itself.
            for (int row = 1; row < RowCount; row++)
                sum += reportControl.FindEdior(row, column).Value;
            reportControl.SetEditorValue(reportControl.FindEdior(RowCount, column), sum);
        }
    }
}
