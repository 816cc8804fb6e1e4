/*
 * Computes the main sheet's derived cells after an edit, and copies totals from the deduction
 * schedule into the main sheet. It is reached through a lazily created shared instance and always
 * works on UserControlSB066.Instance and UserControlDeduction.Instance, addressing cells by row
 * and column. Each step of the chain runs only when SetEditorValue returns true for the cell
 * before it: taxable income, then tax, then net tax, then rows 13 and 15. Helper must be set
 * before CalculateMainEnding is called.
 */
using System;

using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB066
{
    /// <summary>
    /// 非居民企业所得税季度申报表(据实申报)计算器
    /// </summary>
    public class SB066Calculator
    {
        #region 静态成员

        private static SB066Calculator instance;

        /// <summary>
        /// Row 9 holds the tax computed at 25%.
        /// </summary>
        private const int mainTaxRow = 9;

        public const int MainExemptionRow = 4;

        public const int MainDeductionRow = 10;

        public const int MainDepreciationRow = 5;

        public const int DetailExemptionRow = 1;

        public const int DetailDeductionRow = 18;

        public const int DetailDepreciationRow = 24;

        #endregion

        #region 成员变量

        public SB066Helper Helper;

        #endregion

        #region 构造函数

        public SB066Calculator()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// Created on first access and reused afterwards, so all callers share one Helper field.
        /// </summary>
        public static SB066Calculator Instance
        {
            get
            {
                if (instance == null)
                    instance = new SB066Calculator();

                return instance;
            }
        }

        private UserControlSB066 mainReport
        {
            get { return UserControlSB066.Instance; }
        }

        private UserControlDeduction deduction
        {
            get { return UserControlDeduction.Instance; }
        }
        #endregion

        #region 方法
        private bool NeedCalculateEnding(int row, int column)
        {
            return row <= 3 && column == 1;
        }

        public void CalculateMain(int row, int column)
        {
            // Rows 3 to 6 feed the tax chain in the edited column. Rows 12 and 14 restart the tail
            // of the chain only for column 2.
            if (this.NeedCalculateTax(row))
                this.CalculateTax(column);

            else if (row == 12 && column == 2)
                this.CalculateNetTax2();

            else if (row == 14 && column == 2)
                this.CalculateNetTax3();
        }
        #region 计算应纳税额
        private bool NeedCalculateTax(int row)
        {
            return row >= 3 && !(row > 6);
        }

        private void CalculateTax(int column)
        {
            decimal taxValue;

            // 1
            taxValue = this.mainReport.FindEdior(3, column).Value;

            // 2 - 5
            for (int i = 4; i <= 6; i++)
            {
                taxValue -= this.mainReport.FindEdior(i, column).Value;
            }

            if (this.mainReport.SetEditorValue(this.mainReport.FindEdior(7, column), taxValue))
            {
                // 6, 7
                decimal v = taxValue * 0.25M;
                v = ReportHelper.Round(v);

                if (v < 0)
                    v = 0;

                if (this.mainReport.SetEditorValue(this.mainReport.FindEdior(9, column), v))
                {
                    this.CalculateNetTax(column);
                }
            }
        }
        #endregion

        private bool NeedCalculateNetTax(int row)
        {
            return row == 9 || row == 10;
        }

        private void CalculateNetTax(int column)
        {
            // 9 - 10
            decimal temp = this.mainReport.FindEdior(9, column).Value
                - this.mainReport.FindEdior(MainDeductionRow, column).Value;

            // Row 11 = row 9 − row 10, floored at zero. Only column 2 continues to rows 13 and 15.
            if (temp < 0) temp = 0;
            if (this.mainReport.SetEditorValue(this.mainReport.FindEdior(11, column), temp) && column == 2)
                this.CalculateNetTax2();
        }

        private void CalculateNetTax2()
        {
            // 11 - 12
            decimal value = this.mainReport.FindEdior(11, 2).Value
                - this.mainReport.FindEdior(12, 2).Value;
            // Row 13 = row 11 − row 12 in column 2, floored at zero.
            if (value < 0)
                value = 0;

            if (this.mainReport.SetEditorValue(this.mainReport.FindEdior(13, 2), value))
            {
                this.CalculateNetTax3();
            }
        }

        private void CalculateNetTax3()
        {
            // 13 - 14
            decimal v = this.mainReport.FindEdior(13, 2).Value
                - this.mainReport.FindEdior(14, 2).Value;

            if (v < 0)
                v = 0;

            // Row 15 = row 13 − row 14 in column 2, floored at zero, and ends the chain.
            this.mainReport.SetEditorValue(this.mainReport.FindEdior(15, 2), v);
        }

        public void CalculateMainEnding(int row)
        {
            // 上年结转
            EditBox editBox = this.mainReport.FindEdior(row, 1);
            // A missing column 1 editor counts as zero.
            decimal a = editBox == null ? 0 : editBox.Value;

            // 由初始化文件加载的数据
            string field = this.Helper.GetField(row);

            if (this.Helper.BeginningTable.Contains(field))
                a += (decimal)Helper.BeginningTable[field];

            // Column 2 holds column 1 plus the beginning balance for the row's field. For example,
            // 300 plus a stored 1200 gives 1500.
            this.mainReport.SetEditorValue(this.mainReport.FindEdior(row, 2), a);
        }

        /// <summary>
        /// 明细表到主表的数据更新
        /// </summary>
        /// <param name="detailRow"></param>
        /// <param name="column"></param>
        public void UpdateDeduction2Main(int detailRow, int column)
        {
            // 1 优惠项目
            if (detailRow == SB066Calculator.DetailExemptionRow
                && this.mainReport.SetEditorValue(
                this.mainReport.FindEdior(SB066Calculator.MainExemptionRow, column),
                    this.deduction.FindEdior(detailRow, column).Value))
            {
                // Schedule row 1 fills main row 4 and schedule row 24 fills main row 5. Both
                // change taxable income, so the whole tax chain reruns.
                this.CalculateTax(column);
            }

            // 2 固定资产加速折旧（扣除）额
            if (detailRow == SB066Calculator.DetailDepreciationRow
                && this.mainReport.SetEditorValue(
                this.mainReport.FindEdior(SB066Calculator.MainDepreciationRow, column),
                    this.deduction.FindEdior(detailRow, column).Value))
            {
                this.CalculateTax(column);
            }

            // 3 减免税额
            if (detailRow == SB066Calculator.DetailDeductionRow
                && this.mainReport.SetEditorValue(
                this.mainReport.FindEdior(SB066Calculator.MainDeductionRow, column),
                this.deduction.FindEdior(detailRow, column).Value))
            {
                // Schedule row 18 fills main row 10, which is below the tax line, so only the net
                // tax steps rerun.
                this.CalculateNetTax(column);
            }
        }
        

        public bool NeedUpdateDetail2Main(int row)
        {
            // Callers check this before UpdateDeduction2Main. Only schedule rows 1, 18 and 24 are
            // copied into the main sheet.
            return row == SB066Calculator.DetailExemptionRow
                || row == SB066Calculator.DetailDeductionRow
                || row == SB066Calculator.DetailDepreciationRow;
        }
        #endregion
    }
}
