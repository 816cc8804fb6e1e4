/*
 * Sorts levy item codes into price-based and quantity-based groups, and feeds that test into the
 * base report helper's row validation through an override.
 */
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.SB059
{
    public class SB059Helper : Bravotix.Qyd.Data.ReportHelper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SB059Helper()
            : base()
        {
        }

        #region 征收品目类型判断

        /// <summary>
        /// 计价征收
        /// </summary>
        public static bool IsPriceRate(string code)
        {
            // Exact string match, so null or any code outside these four, such as "0109", returns
            // false.
            return code == "0104" ||
                code == "0105" ||
                code == "0107" ||
                code == "0108";
        }

        /// <summary>
        /// 计量征收
        /// </summary>
        public static bool IsCountRate(string code)
        {
            return code == "0109" ||
                    code == "0110";
        }

        #endregion 

        #region 重载方法

        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            // A row passes when its ZSPMDM is in either group, for example "0110" through
            // IsCountRate; any other code returns false.
            return IsCountRate(szpmRow.ZSPMDM) || IsPriceRate(szpmRow.ZSPMDM);
        }

        #endregion
    }
}
