/*
 * Edits and stores the 37-row input-tax detail grid with count, amount and tax columns, reached
 * through a shared, lazily created instance. LoadZenmetorData loads the taxpayer registration
 * record, and LoadValues copies the report's JXSEMX rows into cells by their row number. Calculate
 * rebuilds the subtotal rows in every column, Check adds errors to FormSB101's list, and Save
 * writes every row into a new detail object on the report passed in.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd07;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;

    /// <summary>
    /// 附表二 本期进项税额明细（FB103）：份数、金额、税额三栏。合计行：1=2+3，4=5+…+10，
    /// 12=1+4+11（当期申报抵扣进项税额合计，主表第12行），13=14+…+21（进项税额转出额，主表第14行），
    /// 27=28+…+33。写自 FormSB101 与主表对本页的调用。
    /// </summary>
    public class UserControlJXSEMX : UserControlTable
    {
        /// <summary>
        /// Backing field for Instance; null until first read, and reset through the setter.
        /// </summary>
        private static UserControlJXSEMX instance = null;

        private static readonly string[] rowCaptions = {
            "(一)认证相符的防伪税控增值税专用发票", "其中：本期认证相符且本期申报抵扣", "前期认证相符且本期申报抵扣",
            "(二)非防伪税控增值税专用发票及其他扣税凭证", "其中：海关进口增值税专用缴款书", "农产品收购发票或者销售发票",
            "废旧物资发票", "运输费用结算单据", "6%征收率", "4%征收率", "(三)期初已征税款", "当期申报抵扣进项税额合计",
            "本期进项税转出额", "其中：免税货物用", "非应税项目用、集体福利、个人消费", "非正常损失", "按简易征收办法征税货物用",
            "免抵退税办法出口货物不得抵扣进项税额", "纳税检查调减进项税额", "未经认证已抵扣的进项税额", "红字专用发票通知单注明的进项税额",
            "待抵扣：(一)认证相符的防伪税控增值税专用发票", "期初已认证相符但未申报抵扣", "本期认证相符且本期未申报抵扣",
            "期末已认证相符但未申报抵扣", "其中：按照税法规定不允许抵扣", "待抵扣：(二)非防伪税控增值税专用发票及其他扣税凭证",
            "其中：海关进口增值税专用缴款书", "农产品收购发票或者销售发票", "废旧物资发票", "运输费用结算单据", "6%征收率", "4%征收率",
            "本期认证相符的全部防伪税控增值税专用发票", "期初已征税款挂账额", "期初已征税款余额", "代扣代缴税额" };

        /// <summary>
        /// Subtotal rows filled by Calculate; IsInput keeps them read-only.
        /// </summary>
        private static readonly int[] calculatedRows = { 1, 4, 12, 13, 27 };
        /// <summary>只有税额的行</summary>
        private static readonly int[] taxOnlyRows = { 11, 13, 14, 15, 16, 17, 18, 19, 20, 21, 35, 36, 37 };

        /// <summary>纳税人登记信息（保税区区内贸易标志等）</summary>
        public DJ_NSRXX DJ_NSRXX = new DJ_NSRXX();

        /// <summary>
        /// Columns are addressed as 1 to 3 in V and Set, matching the three headers.
        /// </summary>
        public UserControlJXSEMX()
            : base(rowCaptions, new string[] { "份数", "金额", "税额" })
        {
        }

        public static UserControlJXSEMX Instance
        {
            get
            {
                // A null field, including one set to null through the setter, makes the next read
                // build a fresh control.
                if (instance == null)
                    instance = new UserControlJXSEMX();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get { return "本期进项税额明细"; }
        }

        protected override string XSLKey
        {
            // The key depends on the current declaration item code.
            get { return NsrEnvironment.SBXMDM == "SB103" ? "FB103JB" : "FB103"; }
        }

        protected override bool IsInput(int row, int column)
        {
            // Row 12 is never editable in any column; row 14 accepts only column 3, while row 2
            // accepts all three.
            if (Array.IndexOf(calculatedRows, row) >= 0)
                return false;
            return column == 3 || Array.IndexOf(taxOnlyRows, row) < 0;
        }

        /// <summary>辅导期一般纳税人（增值税纳税人类型 25）</summary>
        public bool FdqNsr
        {
            // False when no registration record is held.
            get { return DJ_NSRXX != null && DJ_NSRXX.ZZSNSLXDM == "25"; }
        }

        /// <summary>当期申报抵扣进项税额合计（第12行税额）</summary>
        public decimal DeductibleTax
        {
            get { return V(12, 3); }
        }

        /// <summary>本期进项税转出额（第13行税额）</summary>
        public decimal TransferredTax
        {
            get { return V(13, 3); }
        }

        public override void LoadZenmetorData()
        {
            base.LoadZenmetorData();
            // Cleared first so a record from an earlier load cannot survive a failed one;
            // afterwards the field is never null.
            DJ_NSRXX = null;
            string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_NSRXX");
            // An empty name means no file was found, leaving the empty default.
            if (fileName.Length > 0)
                DJ_NSRXX = StaticLib.DeSerialize(fileName, typeof(DJ_NSRXX)) as DJ_NSRXX;
            if (DJ_NSRXX == null)
                DJ_NSRXX = new DJ_NSRXX();
        }

        protected override void LoadValues()
        {
            // Without report rows the cells keep whatever values they already had.
            if (Report == null || Report.JXSEMX == null || Report.JXSEMX.DataRows == null)
                return;
            foreach (JXSEMXRow row in Report.JXSEMX.DataRows)
            {
                int xh = StaticLib.ToInt(row.XH);
                // Rows whose number falls outside the grid are ignored.
                if (xh < 1 || xh > RowCount)
                    continue;
                Set(xh, 1, ToDecimal(row.JXFS));
                Set(xh, 2, ToDecimal(row.JXJE));
                Set(xh, 3, ToDecimal(row.JXSE));
            }
        }

        public override void Calculate()
        {
            for (int column = 1; column <= 3; column++)
            {
                // Rows 1 and 4 must be set before row 12 reads them: tax 100 plus 50 gives row 1
                // 150; with row 4 at 30 and row 11 at 20, row 12 becomes 200.
                Set(1, column, V(2, column) + V(3, column));
                Set(4, column, V(5, column) + V(6, column) + V(7, column) + V(8, column) + V(9, column) + V(10, column));
                Set(12, column, V(1, column) + V(4, column) + V(11, column));
                // Both sums restart for each column.
                decimal transferred = 0, waiting = 0;
                for (int row = 14; row <= 21; row++)
                    transferred += V(row, column);
                for (int row = 28; row <= 33; row++)
                    waiting += V(row, column);
                // Rows 13 and 27 feed no other subtotal, so they can be written last.
                Set(13, column, transferred);
                Set(27, column, waiting);
            }
        }

        /// <summary>本期申报抵扣的认证相符专用发票不能多于本期认证相符的全部专用发票</summary>
        public void Check()
        {
            string[] names = { "份数", "金额", "税额" };
            // Each column is checked separately, so one call can add up to three errors.
            for (int column = 1; column <= 3; column++)
                if (V(2, column) > V(34, column))
                    FormSB101.Instance.ErrorList.Add(Title + "第2行“本期认证相符且本期申报抵扣”的" + names[column - 1] + "不能大于第34行“本期认证相符的全部防伪税控增值税专用发票”的" + names[column - 1] + "！");
        }

        public override void Save(object sender)
        {
            // The sender must be the SB101 report that receives the rows.
            SB101 report = sender as SB101;
            report.JXSEMX = new OutputTaxDetail();
            report.JXSEMX.DataHead = FBHead();
            report.JXSEMX.DataRows = new JXSEMXRow[RowCount];
            for (int row = 1; row <= RowCount; row++)
            {
                JXSEMXRow dataRow = new JXSEMXRow();
                dataRow.XH = row.ToString();
                // The count is written with no decimals, while amounts and taxes go through
                // ToText.
                dataRow.JXFS = V(row, 1).ToString("0");
                dataRow.JXJE = ToText(V(row, 2));
                dataRow.JXSE = ToText(V(row, 3));
                report.JXSEMX.DataRows[row - 1] = dataRow;
            }
            // Cleared only after every row has been written.
            Modified = false;
        }
    }
}
