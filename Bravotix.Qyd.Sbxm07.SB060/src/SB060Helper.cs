/*
 * A report helper that sorts item codes beginning with "02" into price-based or count-based
 * groups. LoadDeductionCode scans DJ_SZPM.SZPM for rows whose ZSXMDM matches
 * NsrEnvironment.SBSZDM, whose code is WineCode or in BeerCodes, and that pass the SSQS–SSQZ
 * period check. Call LoadDeductionCode before reading BeerCodeRow or WineCodeRow; both stay null
 * when no row qualifies.
 */
namespace Bravotix.Qyd.Sbxm07.SB060
{
    using System;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd07;

    /// <summary>
    /// SB060报表辅助类
    /// </summary>
    public class SB060Helper : ReportHelper
    {
        /// <summary>
        /// 白酒税目代码
        /// </summary>
        public const string WineCode = "0205";

        /// <summary>
        /// 白酒类型
        /// </summary>
        public const string Type = "2";

        /// <summary>
        /// 啤酒扣减信息
        /// </summary>
        public DJ_SZPMRow BeerCodeRow = null;

        /// <summary>
        /// 白酒扣减信息
        /// </summary>
        public DJ_SZPMRow WineCodeRow = null;

        /// <summary>
        /// 啤酒税目代码
        /// </summary>
        public string[] BeerCodes = new string[] { "0211", "0212" };

        /// <summary>
        /// 构造函数
        /// </summary>
        public SB060Helper()
        {
        }

        /// <summary>
        /// 是否从价计征
        /// </summary>
        public static bool IsPriceRate(string code)
        {
            return ((code == "0209") || (code == "0210") || (code == WineCode) || (code == "0206"));
        }

        /// <summary>
        /// 是否定额设置
        /// </summary>
        public static bool IsCountRate(string code)
        {
            // No code here also appears in IsPriceRate, so a code falls in one group at most;
            // codes such as "0204" fall in neither.
            return ((code == "0207") || (code == "0208") || (code == "0211") || (code == "0212") || (code == "0203"));
        }

        /// <summary>
        /// 验证税目
        /// </summary>
        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            string zspmdm = szpmRow.ZSPMDM;
            // Any code with this prefix passes, for example "0299".
            if (zspmdm.StartsWith("02"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 读入扣减信息
        /// </summary>
        public void LoadDeductionCode()
        {
            // Resetting first keeps a repeated call from returning rows left over from an earlier
            // load.
            BeerCodeRow = WineCodeRow = null;

            foreach (DJ_SZPMRow szpmRow in DJ_SZPM.SZPM)
            {
                if (szpmRow.ZSXMDM != NsrEnvironment.SBSZDM)
                {
                    continue;
                }

                // 目前扣减税目为啤酒和白酒,须判断是否扣减税目
                if ((Array.IndexOf(BeerCodes, szpmRow.ZSPMDM) < 0) && (szpmRow.ZSPMDM != WineCode))
                {
                    continue;
                }

                // 装载指定时间内的税目信息
                if (!ValidateSZPMSSQ(szpmRow, SSQS, SSQZ))
                {
                    continue;
                }

                // 装载扣减税目
                if (szpmRow.ZSPMDM == WineCode)
                {
                    // A later qualifying wine row replaces an earlier one, so the last match wins.
                    WineCodeRow = szpmRow;
                }
                else if (BeerCodeRow == null)
                {
                    // Only the first qualifying beer row is kept, so with both "0211" and "0212"
                    // present, the one earlier in SZPM wins.
                    BeerCodeRow = szpmRow;
                }
            }
        }
    }
}
