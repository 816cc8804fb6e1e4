/*
 * Report validation for detail rows: the overridden row check hands the row's ZSPMDM code to
 * ValidTaxCode, which rejects the code when its two-character prefix is in a fixed set and accepts
 * it otherwise.
 */
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.ProductionStatus
{
    /// <summary>
    /// 报表辅助类
    /// </summary>
    public class SB063Helper : ReportHelper
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SB063Helper()
        {
        }

        #endregion

        #region 重构成员

        /// <summary>
        /// 审核当前申报项表税种品目级次(不同明细行的限制)
        /// </summary>
        /// <param name="szpmRow">当前申报项表的某明细</param>
        /// <returns>如果有错误应当报出，返回false</returns>
        protected override bool ValidateSZPM2(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow szpmRow)
        {
            return ValidTaxCode(szpmRow.ZSPMDM);//除去部分税种外的 全部返回true
        }
        /// <summary>
        /// 除去部分税种外的 全部返回true
        /// </summary>
        /// <param name="taxCode">当前申报项表的某明细的税种代码</param>
        /// <returns>如果有错误应当报出，返回false</returns>
        public bool ValidTaxCode(string taxCode)
        {
            // Only the first two characters count; a code shorter than two characters makes
            // Substring throw.
            string zszm = taxCode.Substring(0, 2);

            // For example, "0801" yields "08" and fails, while "1001" yields "10" and passes.
            if (zszm == "01" || zszm == "02" || zszm == "08" || zszm == "17" || zszm == "18" || zszm == "11" || zszm == "20")
            {
                return false;
            }
            else
                return true;
        }
         #endregion
    }
}
