/*
 * Shows the tax-deduction sheet as a table of two rows by five columns on UserControlTable, with
 * rows and columns numbered from 1 through V and Set. LoadZenmetorData also reads the
 * opening-balance file for a return still to send. LoadValues fills the cells from the saved
 * DJSEMXNEW and then overwrites column 1 from that file. Calculate derives columns 3 and 5, Check
 * compares column 4 with column 3, and Save writes every row back with HC as its row number.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB101;
    using Bravotix.Qyd.Util;

    /// <summary>
    /// 附列资料（四）税额抵减情况表（FB106NEW）：各抵减项目的期初余额、本期发生额、本期应抵减税额（=1+2）、
    /// 本期实际抵减税额（不得大于应抵减税额）、期末余额（=3-4）。期初余额取核定的 SB_ZZSFB4QC（按行次）。
    /// 第2行“分支机构预征缴纳税款”的实际抵减税额与减免税明细表的减税额一起构成主表第23行（GetDKSE）。
    /// </summary>
    public class UserControlZZSNSSBBFLZL : UserControlTable
    {
        /// <summary>
        /// Single shared page returned by Instance.
        /// </summary>
        private static UserControlZZSNSSBBFLZL instance = null;
        /// <summary>
        /// Opening balances; stays null unless the return is to be sent and the file was found.
        /// LoadValues reads it.
        /// </summary>
        private SB_ZZSFB4QC qc;

        /// <summary>
        /// Passes the row captions and then the column captions to the base table.
        /// </summary>
        public UserControlZZSNSSBBFLZL()
            : base(new string[] { "增值税税控系统专用设备费及技术维护费", "分支机构预征缴纳税款" },
                new string[] { "期初余额", "本期发生额", "本期应抵减税额", "本期实际抵减税额", "期末余额" })
        {
        }

        public static UserControlZZSNSSBBFLZL Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlZZSNSSBBFLZL();
                return instance;
            }
            set { instance = value; }
        }

        public override string Title
        {
            get { return "税额抵减情况表"; }
        }

        protected override string XSLKey
        {
            get { return NsrEnvironment.SBXMDM == "SB103" ? "FB106NEWJB" : "FB106NEW"; }
        }

        /// <summary>
        /// Only column 2 (current amount) and column 4 (actual deduction) take input; column 1
        /// comes from data, and columns 3 and 5 are computed.
        /// </summary>
        protected override bool IsInput(int row, int column)
        {
            return column == 2 || column == 4;
        }

        /// <summary>第 row 行的本期实际抵减税额</summary>
        public decimal GetDKSE(int row)
        {
            // Row 2 of this value is what feeds the main sheet.
            return V(row, 4);
        }

        public override void LoadZenmetorData()
        {
            base.LoadZenmetorData();
            // Cleared first so that balances from an earlier load are not reused when no file is
            // read now.
            qc = null;
            // An empty name skips the read, and qc stays null.
            string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_ZZSFB4QC");
            if (NsrEnvironment.CurFolder == FolderType.ToSend && fileName.Length > 0)
                qc = StaticLib.DeSerialize(fileName, typeof(SB_ZZSFB4QC)) as SB_ZZSFB4QC;
        }

        protected override void LoadValues()
        {
            if (Report != null && Report.DJSEMXNEW != null && Report.DJSEMXNEW.DataRows != null)
                foreach (DJSEMXNEWRow row in Report.DJSEMXNEW.DataRows)
                {
                    // A saved HC outside 1..RowCount is ignored instead of being written to a cell
                    // that does not exist.
                    int hc = StaticLib.ToInt(row.HC);
                    if (hc < 1 || hc > RowCount)
                        continue;
                    Set(hc, 1, ToDecimal(row.QCYE));
                    Set(hc, 2, ToDecimal(row.BQFSE));
                    Set(hc, 3, ToDecimal(row.BQYDJSE));
                    Set(hc, 4, ToDecimal(row.BQSJDJSE));
                    Set(hc, 5, ToDecimal(row.QMYE));
                }
            // Runs after the saved values, so for a return to send the opening balance always
            // comes from the file and overrides the saved one.
            if (qc != null && qc.SYS != null)
                foreach (FB4Row row in qc.SYS)
                {
                    int hc = StaticLib.ToInt(row.HC);
                    if (hc >= 1 && hc <= RowCount)
                        Set(hc, 1, ToDecimal(row.QCYE));
                }
        }

        /// <summary>
        /// For each row, column 3 = 1 + 2 and column 5 = 3 − 4: an opening balance of 100 and a
        /// current amount of 50 give 150, and an actual deduction of 120 leaves 30.
        /// </summary>
        public override void Calculate()
        {
            for (int row = 1; row <= RowCount; row++)
            {
                Set(row, 3, V(row, 1) + V(row, 2));
                Set(row, 5, V(row, 3) - V(row, 4));
            }
        }

        /// <summary>本期实际抵减税额不能大于本期应抵减税额</summary>
        public void Check()
        {
            // The comparison is strict, so an actual deduction equal to the amount due passes.
            for (int row = 1; row <= RowCount; row++)
                if (V(row, 4) > V(row, 3))
                    FormSB101.Instance.ErrorList.Add(Title + "第" + row + "行“本期实际抵减税额”不能大于“本期应抵减税额”！");
        }

        public override void Save(object sender)
        {
            // The sender must be an SB101; DJSEMXNEW is replaced with one row per table row.
            SB101 report = sender as SB101;
            report.DJSEMXNEW = new TaxPaymentDetailNew();
            report.DJSEMXNEW.DataHead = FBHead();
            report.DJSEMXNEW.DataRows = new DJSEMXNEWRow[RowCount];
            for (int row = 1; row <= RowCount; row++)
            {
                DJSEMXNEWRow dataRow = new DJSEMXNEWRow();
                dataRow.HC = row.ToString();
                dataRow.QCYE = ToText(V(row, 1));
                dataRow.BQFSE = ToText(V(row, 2));
                dataRow.BQYDJSE = ToText(V(row, 3));
                dataRow.BQSJDJSE = ToText(V(row, 4));
                dataRow.QMYE = ToText(V(row, 5));
                report.DJSEMXNEW.DataRows[row - 1] = dataRow;
            }
            Modified = false;
        }
    }
}
