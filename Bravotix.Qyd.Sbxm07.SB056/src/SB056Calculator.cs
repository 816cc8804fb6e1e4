/*
 * Recomputes the column-1 cell of a row in the income-deduction or tax-deduction editor whenever
 * column 2 of that row changes, by subtracting the row's beginning amount held in the shared
 * Helper. The singleton Instance reaches the two editor singletons through private properties, and
 * Helper must be assigned, with its beginning tables loaded, before either method is called.
 */
using System;

using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB056
{
    public class SB056Calculator
    {
        /// <summary>
        /// Not set by the constructor; a null Helper makes both Calculate methods throw when column
        /// is 2.
        /// </summary>
        public SB056Helper Helper;

        public SB056Calculator()
        {
        }

        public static SB056Calculator Instance
        {
            get
            {
                if (instance == null)
                    instance = new SB056Calculator();
                return instance;
            }
        }

        private UserControlIncomeDeduction incomeDeduction
        {
            get
            {
                return UserControlIncomeDeduction.Instance;
            }
        }

        private UserControlTaxDeduction taxDeduction
        {
            get
            {
                return UserControlTaxDeduction.Instance;
            }
        }

        /// <summary>
        /// Only edits in column 2 trigger work. The row picks a field name (row 1 is the first
        /// field), a field absent from the table counts as zero, and the difference is floored at
        /// zero: entering 500 with a beginning of 200 writes 300 to column 1, with a beginning of
        /// 700 it writes 0.
        /// </summary>
        public void CalculateIncomeDeductionBeginning(int row, int column)
        {
            if (column == 2)
            {
                decimal beginning = 0;
                if (Helper.IncomeDeductionBeginningTable != null)
                {
                    string field = Helper.GetIncomeDeductionBeginningField(row);
                    if (Helper.IncomeDeductionBeginningTable.Contains(field))
                        beginning = (decimal)Helper.IncomeDeductionBeginningTable[field];
                }
                decimal value = incomeDeduction.FindEdior(row, column).Value - beginning;
                if (value < 0)
                    value = 0;
                incomeDeduction.SetEditorValue(incomeDeduction.FindEdior(row, 1), value);
            }
        }

        /// <summary>
        /// Same steps as the income version, using the tax-deduction field list and table.
        /// </summary>
        public void CalculateTaxDeductionBeginning(int row, int column)
        {
            if (column == 2)
            {
                decimal beginning = 0;
                if (Helper.TaxDeductionBeginningTable != null)
                {
                    string field = Helper.GetTaxDeductionBeginningField(row);
                    if (Helper.TaxDeductionBeginningTable.Contains(field))
                        beginning = (decimal)Helper.TaxDeductionBeginningTable[field];
                }

                decimal value = taxDeduction.FindEdior(row, column).Value - beginning;
                if (value < 0)
                    value = 0;
                taxDeduction.SetEditorValue(taxDeduction.FindEdior(row, 1), value);
            }
        }

        private static SB056Calculator instance = null;
    }
}
