/*
 * Supplies a report helper whose only added behaviour is an override of ValidateSZPM2, narrowing
 * which tax item records the base ReportHelper counts.
 */
namespace Bravotix.Qyd.Sbxm07.Jryys
{
    using System;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd07;

    /// <summary>
    /// (工企单位)国有企业工资总额及能源消费统计表(Sbbb18)Helper.
    /// </summary>
    public class SB018Helper : ReportHelper
    {
        /// <summary>
        /// 构造函数.
        /// </summary>
        public SB018Helper()
        {
        }

        /// <summary>
        /// 验证税种税目是否在统计范围内.
        /// 品目代码以"3"开头且征收项目不是3101的记录才统计.
        /// </summary>
        /// <param name="szpmRow">要处理的税种税目记录</param>
        /// <returns>决定是否包括在统计范围内</returns>
        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            // The null check runs first so StartsWith is never called on a null code. A null
            // ZSPMDM yields false, while a null ZSXMDM differs from "3101" and passes.
            if (szpmRow.ZSPMDM != null && szpmRow.ZSPMDM.StartsWith("3") && 
                szpmRow.ZSXMDM != "3101") 
                return true; 
            else return false;
        }
    }
}
