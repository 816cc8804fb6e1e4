/*
 * A fixed grid built on UserControlTable: six rows (five products plus a total) by two columns
 * (sales quantity and sales amount), kept as one shared instance. LoadValues places report rows by
 * their LC line number, Calculate writes the column sums of the rows above into the last row, and
 * Save rebuilds BFCPXSTJB from every row and clears Modified.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;

    /// <summary>
    /// 部分产品销售统计表（FB118，生产消费品类免税企业填写：SB103Helper.ConsumptionList 中的纳税人）：
    /// 各产品的销售数量与销售额，最后一行为合计。
    /// </summary>
    public class UserControlFB118 : UserControlTable
    {
        /// <summary>
        /// Shared through Instance. The setter lets a caller replace it, or reset it to null so the
        /// next get builds a new one.
        /// </summary>
        private static UserControlFB118 instance = null;

        public UserControlFB118()
            : base(new string[] { "产品一", "产品二", "产品三", "产品四", "产品五", "合计" }, new string[] { "销售数量", "销售额" })
        {
        }

        public static UserControlFB118 Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlFB118();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get { return "部分产品销售统计表"; }
        }

        protected override string XSLKey
        {
            get { return "FB118"; }
        }

        protected override bool IsInput(int row, int column)
        {
            // Rows are numbered from 1, so with six rows only the sixth, the total, is not entered
            // by hand.
            return row < 6;
        }

        protected override void LoadValues()
        {
            if (Report == null || Report.BFCPXSTJB == null || Report.BFCPXSTJB.DataRows == null)
                return;
            foreach (ProductSalesStatisticsRow row in Report.BFCPXSTJB.DataRows)
            {
                // Lines outside 1..RowCount are ignored; for example LC "0" or "7" is skipped on a
                // six-row table.
                int lc = StaticLib.ToInt(row.LC);
                if (lc < 1 || lc > RowCount)
                    continue;
                Set(lc, 1, ToDecimal(row.XSSL));
                Set(lc, 2, ToDecimal(row.XSE));
            }
        }

        public override void Calculate()
        {
            for (int column = 1; column <= 2; column++)
            {
                decimal sum = 0;
                // row < RowCount leaves out the total row itself. Example: quantities 3, 0, 2, 0
                // and 5 give a total of 10.
                for (int row = 1; row < RowCount; row++)
                    sum += V(row, column);
                Set(RowCount, column, sum);
            }
        }

        public override void Save(object sender)
        {
            SB101 report = sender as SB101;
            report.BFCPXSTJB = new ProductSalesStatistics();
            report.BFCPXSTJB.DataHead = new WHDataHead();
            report.BFCPXSTJB.DataHead.FBDM = XSLKey;
            report.BFCPXSTJB.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            report.BFCPXSTJB.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
            report.BFCPXSTJB.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
            report.BFCPXSTJB.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // Every row, blank ones and the total included, is written, with LC 1..RowCount, so
            // the saved table always has RowCount rows.
            report.BFCPXSTJB.DataRows = new ProductSalesStatisticsRow[RowCount];
            for (int row = 1; row <= RowCount; row++)
            {
                ProductSalesStatisticsRow dataRow = new ProductSalesStatisticsRow();
                dataRow.LC = row.ToString();
                dataRow.XSSL = ToText(V(row, 1));
                dataRow.XSE = ToText(V(row, 2));
                report.BFCPXSTJB.DataRows[row - 1] = dataRow;
            }
            Modified = false;
        }
    }
}
