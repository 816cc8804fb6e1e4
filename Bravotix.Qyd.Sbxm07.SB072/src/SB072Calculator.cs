/*
 * Fills and validates the SB072 report form: detail grid rows are totalled into a 4-by-6 block of
 * master editors, per-group taxes are derived from those totals and a rate row, and row totals go
 * into column 7. Callers get the shared Instance and must assign DetailView and Helper before
 * calling methods that read them. master and detail read UserControlSB072.Instance and
 * UserControlSB072FB.Instance on every access, so values go straight to the live controls. Check
 * and CheckDetail show a message box for the first failing rule and return false.
 */
namespace Bravotix.Qyd.Sbxm07.SB072
{
    using System;
    using System.Xml;
    using System.Windows.Forms;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Data;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Controls;

    public class SB072Calculator
    {
        /// <summary>
        /// Grid of detail rows read by CalculateDetailSum and CheckDetail; it must be set before
        /// either runs.
        /// </summary>
        public GridView DetailView;
        /// <summary>
        /// Source of house records for LoadOtherApartmentRate; its data must already be loaded (see
        /// LoadQualifiedData).
        /// </summary>
        public SB072Helper Helper;

        public SB072Calculator()
        {
        }
        /// <summary>
        /// Created on first access and returned on every later one.
        /// </summary>
        public static SB072Calculator Instance
        {
            get
            {
                if (instance == null)
                    instance = new SB072Calculator();
                return instance;
            }
        }
        private UserControlSB072 master
        {
            get { return UserControlSB072.Instance; }
        }
        private UserControlSB072FB detail
        {
            get { return UserControlSB072FB.Instance; }
        }
        public void CalculateDetailSum()
        {
            // Flat 4x6 grid: rows 1-3 are per house Type and row 4 is the total; each of three
            // FWLX groups owns a money column and an in-kind column (see GetColumn).
            decimal[] sum = new decimal[4 * 6];
            int sumRow = 4;
            for (int rowIndex = 0; rowIndex < DetailView.DataRowCount; rowIndex++)
            {
                if (DetailView.IsNewItemRow(rowIndex))
                    continue;

                // A row without FWLX, or without a Type unless FWLX is "030" (as CheckDetail
                // allows), is left out of the totals.
                string sType = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["Type"]) as string;

                string sFWLX = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["FWLX"]) as string;
                if (sFWLX == null || (sType == null && sFWLX != "030"))
                    continue;

                object money = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["MoneyIncome"]);
                // This assumes Type is "1" to "3", as LoadType supplies. Any other text throws
                // here, and a number outside 1-4 falls outside the array. A row without a Type
                // (0) counts in the sum row 4 only.
                int row = sType == null ? 0 : Int32.Parse(sType);
                // Money income goes in the odd column of the FWLX group and in-kind income below
                // uses the even one beside it. For example, FWLX "020", Type "2" and money 100 add
                // 100 at GetIndex(2,3)=8 and at GetIndex(4,3)=20.
                int column = GetColumn(sFWLX, true);
                if (money is decimal)
                {
                    if (row > 0)
                        sum[GetIndex(row, column)] += (decimal)money;
                    sum[GetIndex(sumRow, column)] += (decimal)money;
                }

                object payment = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["InKindIncome"]);
                if (payment is decimal)
                {
                    column = GetColumn(sFWLX, false);
                    if (row > 0)
                        sum[GetIndex(row, column)] += (decimal)payment;
                    sum[GetIndex(sumRow, column)] += (decimal)payment;
                }
            }
            // All 24 cells are written, zeros included, so totals from an earlier run are
            // overwritten.
            for (int j = 1; j <= 6; j++)
            {
                for(int i = 1; i <= 4; i ++)
                    master.SetEditorValue(i, j, sum[GetIndex(i, j)]);
            }
        }
        /// <summary>
        /// Maps 1-based row 1-4 and column 1-6 to 0-23 in row-major order; row 4, column 6 gives
        /// 3*6+5=23.
        /// </summary>
        private int GetIndex(int row, int column)
        {
            return (row - 1) * 6 + column - 1;
        }
        /// <summary>
        /// "020" gives 3/4, "030" gives 5/6, and every other code gives 1/2; the odd column is
        /// money income and the even one in-kind, so "020" in-kind gives 4.
        /// </summary>
        private int GetColumn(string reportType, bool moneyIncome)
        {
            int base_column;
            switch(SB072Helper.GetApartmentType(reportType))
            {
                case ApartmentType.Indemnificatory:
                    base_column = 1;
                    break;
                case ApartmentType.Other:
                    base_column = 3;
                    break;
                default:
                    base_column = 5;
                    break;
            }
            if (!moneyIncome)
                ++base_column;
            return base_column;
        }
        public bool Check(IWin32Window owner)
        {
            if (master.XMBH.Length == 0)
            {
                MessageBox.Show(owner, "项目编号不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A rate of 0 skips the range check. A nonzero rate must lie in 2-60 and be a multiple
            // of 0.5: 2.5 gives 25 % 5 = 0 and passes, 2.3 gives 23 % 5 = 3 and fails.
            decimal rate = master.NonApartmentRate;
            if(rate != 0)
            {
                if(rate < 2 || rate > 60 || rate * 10 % 5 != 0)
                {
                    MessageBox.Show(owner, "非住房预征率在2%至60%之间，且以0.5%为一档！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        public bool CheckDetail(IWin32Window owner)
        {
            // Commits the cell being edited and the current row so the loop reads the latest
            // input.
            DetailView.PostEditor();
            DetailView.UpdateCurrentRow();

            for (int rowIndex = 0; rowIndex < DetailView.DataRowCount; rowIndex++)
            {
                if (DetailView.IsNewItemRow(rowIndex))
                    continue;

                // Each row needs a four-character FWBH; the failing cell is focused before the
                // message so the user lands on it.
                string s = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["FWBH"]) as string;
                if (s == null || s.Length != 4)
                {
                    DetailView.FocusedRowHandle = rowIndex;
                    DetailView.FocusedColumn = DetailView.Columns["FWBH"];
                    MessageBox.Show(owner, "请输入四位房屋编号！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Type may be empty only when FWLX is "030", which matches how CalculateDetailSum
                // treats such rows.
                object o = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["FWLX"]) as string;
                if (!Equals(o, "030"))
                {
                    o = DetailView.GetRowCellValue(rowIndex, DetailView.Columns["Type"]);
                    if (o == null || o == DBNull.Value)
                    {
                        DetailView.FocusedRowHandle = rowIndex;
                        DetailView.FocusedColumn = DetailView.Columns["Type"];
                        MessageBox.Show(owner, "请选择房屋类型！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
        public void LoadOtherApartmentRate()
        {
            // Expects Helper to hold a record whose XMBH matches master.XMBH; its BABZ, YZL and
            // XMMC texts are copied into the master.
            XmlNode node = Helper.GetHouseInformationNode(master.XMBH);
            string value = node["BABZ"].InnerText;
            master.BABZ = value;
            master.YZL = node["YZL"].InnerText;
            master.XMMC = node["XMMC"].InnerText;
            EditBox editor = master.OtherApartmentEditor;
            // With BABZ "1" the editor gets YZL times 100 (YZL "0.05" gives 5) and true is passed
            // to ChangeEditorReadOnly; otherwise it gets 0 and false.
            bool isFlammable = value == "1";
            editor.Value = isFlammable ? Decimal.Parse(node["YZL"].InnerText) * 100 : 0;
            master.ChangeEditorReadOnly(editor, isFlammable);
        }
        /// <summary>
        /// Columns 3 and 4 are the money and in-kind columns of the "020" group.
        /// </summary>
        public void CalculateOtherApartmentTax()
        {
            CalculateTax(3);
            CalculateTax(4);
        }
        /// <summary>
        /// Columns 5 and 6 belong to the "030" group.
        /// </summary>
        public void CalculateNonApartmentTax()
        {
            CalculateTax(5);
            CalculateTax(6);
        }

        /// <summary>
        /// Tax is the row 4 amount times the row 5 rate over 100, rounded by ReportHelper.Round and
        /// written to rows 6 and 8. An even column takes its rate from the odd column before it, so
        /// a group's two columns share one rate: column 4 with 1000 in row 4 and 2.5 in row 5,
        /// column 3 gives 25.
        /// </summary>
        public void CalculateTax(int column)
        {
            decimal money = master.FindEdior(4, column).Value;
            decimal rate = master.FindEdior(5, column % 2 == 0 ? column - 1 : column).Value;
            decimal tax = Data.ReportHelper.Round(money * rate / 100);
            master.SetEditorValue(master.FindEdior(6, column), tax);
            master.SetEditorValue(master.FindEdior(8, column), tax);
        }
        /// <summary>
        /// Adds columns 1-6 of the given row and writes the result to column 7.
        /// </summary>
        public void CalculateSum(int row)
        {
            decimal sum = 0;
            for (int column = 1;
                column <= 6; column++)
                sum += master.FindEdior(row, column).Value;
            master.SetEditorValue(master.FindEdior(row, 7), sum);
        }

        /// <summary>
        /// Backing field for Instance; null until the first access.
        /// </summary>
        private static SB072Calculator instance = null;
    }
}
