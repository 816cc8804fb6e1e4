/*
 * Implements the cultural fee page as one shared instance: its first column holds the current
 * month and its second the year-to-date. Outside values arrive through SetFL (the rate) and
 * SetKCXMBQFSE (the deduction total), and LoadZenmetorData reads the prior-period record qc.
 * LoadValues writes these into rows 8, 4, 3 and 10, but only in the to-send folder. Calculate
 * derives the month column in dependency order and then fills the year-to-date column, and Save
 * writes both columns back into the SB101 report.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;

    /// <summary>
    /// 文化事业建设费申报表（FB113，广告服务带征文化事业建设费时填写）：本月数与本年累计两栏。
    /// 第3行减除项目期初余额、第10行期初未缴费额及上期的本年累计取核定的 SB_ZZSWHJSSYFQC（按行次），
    /// 第4行本期发生额为文化事业建设费扣除清单的合计（SetKCXMBQFSE），第8行费率为带征核定的税率（SetFL）。
    /// 计算：5=min(3+4, 1-2)，6=3+4-5，7=1-2-5，9=7×8，11=12+13，14=9+10-11，15=10-13（≥0），16=9-12。
    /// </summary>
    public class UserControlWHSYJSF : UserControlTable
    {
        private static UserControlWHSYJSF instance = null;
        private static readonly int[] calculatedRows = { 5, 6, 7, 9, 11, 14, 15, 16 };
        private decimal fl = 0;
        private decimal kcxmbqfse = 0;
        private SB_ZZSWHJSSYFQC qc;

        public UserControlWHSYJSF()
            : base(new string[] { "计费收入（应征收入）", "免征收入", "减除项目期初余额", "减除项目本期发生额", "本期减除额",
                "减除项目期末余额", "计费销售额", "费率", "应缴费额", "期初未缴费额（多缴为负数）", "本期已缴费额",
                "其中：本期预缴费额", "本期缴纳上期应缴费额", "期末未缴费额（多缴为负数）", "其中：欠缴费额（≥0）", "本期应补(退)费额" },
                new string[] { "本月数", "本年累计" })
        {
        }

        /// <summary>
        /// Lazily creates one shared page; the setter lets callers replace or reset it.
        /// </summary>
        public static UserControlWHSYJSF Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlWHSYJSF();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get { return "文化事业建设费申报表"; }
        }

        protected override string XSLKey
        {
            get { return NsrEnvironment.SBXMDM == "SB103" ? "FB113JB" : "FB113"; }
        }

        protected override bool IsInput(int row, int column)
        {
            // Only rows 1, 2, 12 and 13 of the month column are typed in; every other cell is
            // loaded or calculated.
            return column == 1 && (row == 1 || row == 2 || row == 12 || row == 13);
        }

        /// <summary>计费收入（第1行本月数）</summary>
        public decimal JFSR
        {
            get { return V(1, 1); }
        }

        /// <summary>本期应补(退)费额</summary>
        public decimal SE
        {
            get { return V(16, 1); }
        }

        /// <summary>费率（带征核定的税率）</summary>
        public void SetFL(string hdsl)
        {
            fl = StaticLib.ToDecimal(hdsl);
        }

        /// <summary>减除项目本期发生额（扣除清单的合计）</summary>
        public void SetKCXMBQFSE(decimal value)
        {
            // The value is always kept for the next LoadValues. It is pushed into row 4 only on a
            // loaded, editable page and only when it differs, so an unchanged total triggers no
            // recalculation or change event.
            kcxmbqfse = value;
            if (!ZenmetorControlLoaded || NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend || V(4, 1) == value)
                return;
            Set(4, 1, value);
            Calculate();
            TrigZenmetorChangedEvent();
        }

        public override void LoadZenmetorData()
        {
            base.LoadZenmetorData();
            // qc is cleared first so that balances read for a previous load never carry over. It
            // is read again only in the to-send folder and only when a file name was found.
            qc = null;
            string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_ZZSWHJSSYFQC");
            if (NsrEnvironment.CurFolder == FolderType.ToSend && fileName.Length > 0)
                qc = StaticLib.DeSerialize(fileName, typeof(SB_ZZSWHJSSYFQC)) as SB_ZZSWHJSSYFQC;
        }

        protected override void LoadValues()
        {
            if (Report != null && Report.WHSYJSF != null && Report.WHSYJSF.DataRows != null)
                foreach (WHDataRows row in Report.WHSYJSF.DataRows)
                {
                    int lc = StaticLib.ToInt(row.LC);
                    // Saved rows whose row number falls outside 1..RowCount are skipped.
                    if (lc < 1 || lc > RowCount)
                        continue;
                    Set(lc, 1, ToDecimal(row.BYS));
                    Set(lc, 2, ToDecimal(row.BNLJ));
                }
            // Outside the to-send folder the saved figures are shown as they are.
            if (NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            // For a declaration being prepared, the current deduction total and rate replace the
            // saved ones, and rows 3 and 10 take their opening balances from qc.
            Set(4, 1, kcxmbqfse);
            Set(8, 1, fl);
            if (qc != null && qc.SYS != null)
                foreach (Row row in qc.SYS)
                {
                    int lc = StaticLib.ToInt(row.LC);
                    if (lc == 3 || lc == 10)
                        Set(lc, 1, ToDecimal(row.BYS));
                }
        }

        /// <summary>上期的本年累计</summary>
        private decimal Prior(int lc)
        {
            // Returns the BNLJ of the first qc row with this row number, or 0 when qc or its rows
            // are missing.
            if (qc != null && qc.SYS != null)
                foreach (Row row in qc.SYS)
                    if (StaticLib.ToInt(row.LC) == lc)
                        return ToDecimal(row.BNLJ);
            return 0;
        }

        public override void Calculate()
        {
            // The steps must stay in this order because later rows read earlier results. Example:
            // rows 1 to 4 of 1000, 200, 100 and 300 give available 400 and income 800, so row 5 =
            // 400, row 6 = 0 and row 7 = 400; a rate of 0.03 then gives row 9 = 12.00.
            decimal available = V(3, 1) + V(4, 1);
            decimal income = V(1, 1) - V(2, 1);
            // The deduction is also floored at 0, so a negative income or available amount yields
            // 0 rather than a negative deduction.
            Set(5, 1, Math.Max(0, Math.Min(available, income)));
            Set(6, 1, available - V(5, 1));
            Set(7, 1, income - V(5, 1));
            Set(9, 1, Math.Round(V(7, 1) * V(8, 1), 2));
            Set(11, 1, V(12, 1) + V(13, 1));
            // With row 9 = 12, row 10 = 10, row 12 = 5 and row 13 = 3: row 11 = 8, row 14 = 12 +
            // 10 − 8 = 14, row 15 = 7 and row 16 = 7.
            Set(14, 1, V(9, 1) + V(10, 1) - V(11, 1));
            Set(15, 1, Math.Max(0, V(10, 1) - V(13, 1)));
            Set(16, 1, V(9, 1) - V(12, 1));
            // Balance-type rows (3, 6, 10, 14 and 15) and the rate in row 8 copy the month value
            // into the year-to-date column; every other row adds the prior year-to-date from
            // Prior.
            for (int row = 1; row <= RowCount; row++)
                Set(row, 2, row == 3 || row == 6 || row == 8 || row == 10 || row == 14 || row == 15 ? V(row, 1) : V(row, 1) + Prior(row));
        }

        /// <summary>有计费收入时须有核定的费率</summary>
        public void Check()
        {
            if (V(1, 1) > 0 && V(8, 1) == 0)
                FormSB101.Instance.ErrorList.Add(Title + "没有核定的费率，请检查税种带征核定！");
        }

        public override void Save(object sender)
        {
            SB101 report = sender as SB101;
            report.WHSYJSF = new CulturalFeeSchedule();
            report.WHSYJSF.DataHead = new WHDataHead();
            report.WHSYJSF.DataHead.FBDM = XSLKey;
            report.WHSYJSF.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            report.WHSYJSF.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
            report.WHSYJSF.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
            report.WHSYJSF.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            report.WHSYJSF.DataRows = new WHDataRows[RowCount];
            for (int row = 1; row <= RowCount; row++)
            {
                WHDataRows dataRow = new WHDataRows();
                dataRow.LC = row.ToString();
                // The rate keeps up to four decimals without trailing zeros (0.03 stays "0.03"),
                // while money amounts use two.
                dataRow.BYS = row == 8 ? V(row, 1).ToString("0.####") : ToText(V(row, 1));
                dataRow.BNLJ = row == 8 ? V(row, 2).ToString("0.####") : ToText(V(row, 2));
                report.WHSYJSF.DataRows[row - 1] = dataRow;
            }
            Modified = false;
        }
    }
}
