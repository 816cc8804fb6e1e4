/*
 * Shows and computes a 38-row, four-column VAT return table, where columns 1 and 3 hold the
 * current month and columns 2 and 4 the matching year-to-date figures. LoadZenmetorData resets
 * SB_ZZSSB and KWBZ, and reads them again only in the ToSend folder. LoadValues fills cells from
 * the saved report; when SB_ZZSSB is present, its BYS amounts then overwrite the carried-forward
 * cells. Calculate takes schedule totals from the UserControlXSMX and UserControlJXSEMX
 * singletons, derives the formula rows for columns 1 and 3, and fills columns 2 and 4 by adding
 * prior year-to-date values read through Prior. Save writes every cell back to the SB101 report
 * and puts the row 34 total into its head.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd07;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;

    /// <summary>
    /// 增值税纳税申报表（主表，SB101/SB103）：38 行，栏次为一般货物及劳务的本月数、本年累计，
    /// 即征即退货物及劳务的本月数、本年累计。写自 FormSB101 及其各页对主表的调用：
    /// 销售额与销项税额（第1、4、5、6、11、21行）由附表一带出，进项税额与转出（第12、14行）由附表二带出，
    /// 上期留抵、期初未缴及本期缴纳各行（第13、25、26、28-31、36、37行）由核定的上期申报数据（SB_ZZSSB）带出，
    /// 计算行按表内关系：17=12+13-14-15+16，18=min(17,11)，19=11-18，20=17-18，24=19+21-23，
    /// 27=28+29+30+31，32=24+25+26-27，33=25+26-27，34=24-28-29，38=16+22+36-37；
    /// 本年累计为本月数加上期的本年累计（余额行为本月数；第13行本年累计为2011年年末留抵税额）。
    /// </summary>
    public class UserControlNSSBB : UserControlTable
    {
        private static UserControlNSSBB instance = null;

        /// <summary>
        /// Thirty-eight captions, one per row in order. cumulativeFields has the same length and
        /// order, because Prior looks up the field for row n at index n - 1.
        /// </summary>
        private static readonly string[] rowCaptions = {
            "(一)按适用税率征税货物及劳务销售额", "其中：应税货物销售额", "应税劳务销售额", "纳税检查调整的销售额",
            "(二)按简易征收办法征税货物销售额", "其中：纳税检查调整的销售额", "(三)免、抵、退办法出口货物销售额",
            "(四)免税货物及劳务销售额", "其中：免税货物销售额", "免税劳务销售额",
            "销项税额", "进项税额", "上期留抵税额", "进项税额转出", "免抵退货物应退税额",
            "按适用税率计算的纳税检查应补缴税额", "应抵扣税额合计", "实际抵扣税额", "应纳税额", "期末留抵税额",
            "简易征收办法计算的应纳税额", "按简易征收办法计算的纳税检查应补缴税额", "应纳税额减征额", "应纳税额合计",
            "期初未缴税额（多缴为负数）", "实收出口开具专用缴款书退税额", "本期已缴税额", "①分次预缴税额",
            "②出口开具专用缴款书预缴税额", "③本期缴纳上期应纳税额", "④本期缴纳欠缴税额", "期末未缴税额（多缴为负数）",
            "其中：欠缴税额（≥0）", "本期应补(退)税额", "即征即退实际退税额", "期初未缴查补税额", "本期入库查补税额",
            "期末未缴查补税额" };

        /// <summary>
        /// Set and V use column numbers 1 to 4 in this order. Calculate works on columns 1 and 3
        /// and writes each year-to-date figure into the next column.
        /// </summary>
        private static readonly string[] columnCaptions = { "一般货物及劳务 本月数", "一般货物及劳务 本年累计", "即征即退货物及劳务 本月数", "即征即退货物及劳务 本年累计" };

        /// <summary>核定数据中各行的字段（SB_ZZSSB 的 YBBNLJ、JZJTBNLJ 按行次）</summary>
        private static readonly string[] cumulativeFields = {
            "ZSHWJLWXSE", "YSHWXSE", "YSLWXSE", "ZSHW_JCTZ", "JYZSXXE", "JYZSXXE_JCTZ", "MDTCKHWXSE", "MSHWJLWXSE", "MSHWXSE", "MSLWXSE",
            "XXSE", "JXSE", "SQLDSE", "JXSEZC", "MDTHWYTSE", "NSJCYBJSE", "YDKSEHJ", "SJDKSE", "YNSE", "QMLDSE",
            "JYZSYNSE", "JYZSYBT_JCTZ", "YNSEJZE", "YNSEHJ", "QCWJSE", "SSCKTSE", "BQYJSE", "YJSE", "CKZYYJSE", "BQJNSQYNSE",
            "BQJNQJSE", "QMWJSE", "QJSE", "BQYBT", "JZJTSJTSE", "QCWJCBSE", "BQRKCBSE", "QMWJCBSE" };

        /// <summary>余额行（本年累计即本月数）</summary>
        private static readonly int[] balanceRows = { 13, 20, 25, 32, 33, 36, 38 };
        /// <summary>计算行</summary>
        private static readonly int[] calculatedRows = { 17, 18, 19, 20, 24, 27, 32, 33, 34, 38 };
        /// <summary>附表带出的行（一般货物及劳务）</summary>
        private static readonly int[] scheduleRows = { 1, 4, 5, 6, 11, 12, 14, 21 };
        /// <summary>核定带出的行（一般货物及劳务）</summary>
        private static readonly int[] assessedRows = { 13, 25, 26, 28, 29, 30, 31, 36, 37 };

        /// <summary>核定的上期申报数据</summary>
        public SB_ZZSSB SB_ZZSSB;
        /// <summary>增值税可选附表标志（附表三、附表四、品目）</summary>
        public SB_ZZSKWBZ KWBZ;
        /// <summary>专业进口商贸企业（海关完税凭证抵扣时提示须提供的合同）</summary>
        public bool ZYJKSMQY = false;

        public UserControlNSSBB()
            : base(rowCaptions, columnCaptions)
        {
        }

        /// <summary>
        /// The instance is created on first read. Assigning null makes the next read build a new
        /// control.
        /// </summary>
        public static UserControlNSSBB Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlNSSBB();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get
            {
                // Project code SB103 gets the non-ferrous metals title. A null environment or any
                // other code gets the general title.
                if (NsrEnvironment != null && NsrEnvironment.SBXMDM == "SB103")
                    return "有色金属行业增值税纳税申报表";
                return "增值税纳税申报表";
            }
        }

        protected override string XSLKey
        {
            get { return NsrEnvironment.SBXMDM; }
        }

        /// <summary>
        /// Calculated rows and the year-to-date columns 2 and 4 are never editable. Column 3 is
        /// editable on every other row. Column 1 is editable only on rows that neither a schedule
        /// nor the assessed data fill. For example, row 13 is read-only in column 1 but editable in
        /// column 3, and row 17 is read-only in both.
        /// </summary>
        protected override bool IsInput(int row, int column)
        {
            if (Array.IndexOf(calculatedRows, row) >= 0 || column == 2 || column == 4)
                return false;
            if (column == 3)
                return true;
            return Array.IndexOf(scheduleRows, row) < 0 && Array.IndexOf(assessedRows, row) < 0;
        }

        private SB103Helper helper
        {
            // Null when the control has no parent project or its helper is not an SB103Helper; in
            // that case LoadZenmetorData reads no SB_ZZSSB.
            get { return ParentSbxmBase == null ? null : ParentSbxmBase.Helper as SB103Helper; }
        }

        /// <summary>清空数值；本期申报时读入核定的上期申报数据与可选附表标志</summary>
        public override void LoadZenmetorData()
        {
            base.LoadZenmetorData();
            // The assessed data is cleared first, so a page opened outside the ToSend folder never
            // computes with figures left over from an earlier load.
            SB_ZZSSB = null;
            KWBZ = null;
            if (NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            if (helper != null)
                SB_ZZSSB = helper.LoadZZSHD();
            // An empty file name leaves KWBZ null.
            string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_ZZSKWBZ");
            if (fileName.Length > 0)
                KWBZ = StaticLib.DeSerialize(fileName, typeof(SB_ZZSKWBZ)) as SB_ZZSKWBZ;
        }

        protected override void LoadValues()
        {
            SB101 report = Report;
            if (report != null && report.NSSBB != null && report.NSSBB.DataRows != null)
                foreach (NSSBBRow row in report.NSSBB.DataRows)
                {
                    int xh = StaticLib.ToInt(row.XH);
                    // Rows whose number falls outside 1 to RowCount are skipped rather than
                    // written to a cell that does not exist.
                    if (xh < 1 || xh > RowCount)
                        continue;
                    Set(xh, 1, ToDecimal(row.YBHWJLWBYS));
                    Set(xh, 2, ToDecimal(row.YBHWJLWLJS));
                    Set(xh, 3, ToDecimal(row.JZJTBYS));
                    Set(xh, 4, ToDecimal(row.JZJTLJS));
                }
            // Runs after the saved rows, so these assessed amounts replace whatever the saved
            // report held for the same cells. Row 13 column 2 takes NMLD2011.
            if (NsrEnvironment.CurFolder == FolderType.ToSend && SB_ZZSSB != null && SB_ZZSSB.BYS != null)
            {
                TypeZzsBys bys = SB_ZZSSB.BYS;
                Set(13, 1, ToDecimal(bys.SQLDSE));
                Set(25, 1, ToDecimal(bys.QCWJSE));
                Set(26, 1, ToDecimal(bys.CKJKSTSE));
                Set(28, 1, ToDecimal(bys.FCYJSE));
                Set(29, 1, ToDecimal(bys.CKJKSYJSE));
                Set(30, 1, ToDecimal(bys.BQJNSQYNSE));
                Set(31, 1, ToDecimal(bys.BQJNQJSE));
                Set(36, 1, ToDecimal(bys.QCWJCBSE));
                Set(37, 1, ToDecimal(bys.BQRKCBSE));
                Set(13, 2, ToDecimal(bys.NMLD2011));
            }
        }

        /// <summary>上期本年累计（核定数据）</summary>
        private decimal Prior(int row, int column)
        {
            // Column 2 reads YBBNLJ and any other column reads JZJTBNLJ. The field is found by
            // reflection from cumulativeFields; for example, Prior(11, 2) reads YBBNLJ.XXSE. A
            // null SB_ZZSSB or amounts object yields 0, so the year-to-date value then equals the
            // month value.
            if (SB_ZZSSB == null)
                return 0;
            VatCumulativeAmounts amounts = column == 2 ? SB_ZZSSB.YBBNLJ : SB_ZZSSB.JZJTBNLJ;
            if (amounts == null)
                return 0;
            return ToDecimal(typeof(VatCumulativeAmounts).GetField(cumulativeFields[row - 1]).GetValue(amounts) as string);
        }

        /// <summary>由附表带出（附表一、附表二），再计算</summary>
        public void CalculateReference(object sender)
        {
            // Recalculates only for a return being prepared in the ToSend folder. Modified is set
            // only after the control has finished loading.
            if (NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            Calculate();
            if (ZenmetorControlLoaded)
                Modified = true;
        }

        /// <summary>计算至第34行本期应补(退)税额</summary>
        public void Calculate34()
        {
            Calculate();
        }

        public override void Calculate()
        {
            // Column 1 is overwritten on each call. Rows 1, 4 and 11 come from the Sum calls keyed
            // "1", rows 5, 6 and 21 from those keyed "2", and rows 12 and 14 from
            // UserControlJXSEMX. IsInput locks these rows for that reason.
            UserControlXSMX xsmx = UserControlXSMX.Instance;
            Set(1, 1, xsmx.Sum("1", "XJXSE"));
            Set(4, 1, xsmx.Sum("1", "NSJCTZXSE"));
            Set(5, 1, xsmx.Sum("2", "XJXSE"));
            Set(6, 1, xsmx.Sum("2", "NSJCTZXSE"));
            Set(11, 1, xsmx.Sum("1", "XJXXYNSE"));
            Set(21, 1, xsmx.Sum("2", "XJXXYNSE"));
            Set(12, 1, UserControlJXSEMX.Instance.DeductibleTax);
            Set(14, 1, UserControlJXSEMX.Instance.TransferredTax);
            // Each formula reads rows set earlier in the loop, so the order matters: 17 before 18,
            // 18 before 19 and 20, 19 before 24, and 27 before 32 and 33. For example, with row 17
            // = 100 and row 11 = 60, rows 18, 19 and 20 become 60, 0 and 40. With row 17 = 40 they
            // become 40, 20 and 0.
            foreach (int column in new int[] { 1, 3 })
            {
                Set(17, column, V(12, column) + V(13, column) - V(14, column) - V(15, column) + V(16, column));
                Set(18, column, V(17, column) < V(11, column) ? V(17, column) : V(11, column));
                Set(19, column, V(11, column) - V(18, column));
                Set(20, column, V(17, column) - V(18, column));
                Set(24, column, V(19, column) + V(21, column) - V(23, column));
                Set(27, column, V(28, column) + V(29, column) + V(30, column) + V(31, column));
                Set(32, column, V(24, column) + V(25, column) + V(26, column) - V(27, column));
                Set(33, column, V(25, column) + V(26, column) - V(27, column));
                Set(34, column, V(24, column) - V(28, column) - V(29, column));
                Set(38, column, V(16, column) + V(22, column) + V(36, column) - V(37, column));
                for (int row = 1; row <= RowCount; row++)
                {
                    // Row 13 column 2 keeps the value LoadValues took from NMLD2011 instead of a
                    // copy of column 1. Row 13 column 3 is still copied into column 4.
                    if (row == 13 && column == 1)
                        continue;
                    // Balance rows copy the month figure, except row 20 in column 2, which takes
                    // row 13's year-to-date value. Other rows add the prior total; for example, a
                    // month value of 500 plus a prior value of 1,200 gives 1,700.
                    if (Array.IndexOf(balanceRows, row) >= 0)
                        Set(row, column + 1, row == 20 && column == 1 ? V(13, 2) : V(row, column));
                    else
                        Set(row, column + 1, V(row, column) + Prior(row, column + 1));
                }
            }
        }

        /// <summary>主表的审核</summary>
        public void Check()
        {
            // Columns 1 and 3 are checked separately, so a breach in both adds the message twice.
            for (int column = 1; column <= 3; column += 2)
                if (V(23, column) > V(19, column) + V(21, column))
                    FormSB101.Instance.ErrorList.Add(Title + "第23行“应纳税额减征额”不能大于第19行“应纳税额”与第21行“简易征收办法计算的应纳税额”之和！");
        }

        public override void Save(object sender)
        {
            // sender must be the SB101 report. The schedule and its header are rebuilt on every
            // save.
            SB101 report = sender as SB101;
            report.NSSBB = new TaxReturnSchedule();
            report.NSSBB.DataHead = new DataHead();
            report.NSSBB.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            report.NSSBB.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            report.NSSBB.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            report.NSSBB.DataHead.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            report.NSSBB.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
            report.NSSBB.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
            report.NSSBB.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // One entry per table row, with XH holding the 1-based row number that LoadValues
            // reads back.
            report.NSSBB.DataRows = new NSSBBRow[RowCount];
            for (int row = 1; row <= RowCount; row++)
            {
                NSSBBRow dataRow = new NSSBBRow();
                dataRow.XH = row.ToString();
                dataRow.YBHWJLWBYS = ToText(V(row, 1));
                dataRow.YBHWJLWLJS = ToText(V(row, 2));
                dataRow.JZJTBYS = ToText(V(row, 3));
                dataRow.JZJTLJS = ToText(V(row, 4));
                report.NSSBB.DataRows[row - 1] = dataRow;
            }
            // The head tax amount is row 34 of both month columns; for example, 1,200 plus 300
            // gives 1,500.
            report.Head.SE = ToText(V(34, 1) + V(34, 3));
            Modified = false;
        }
    }
}
