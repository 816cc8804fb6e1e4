/*
 * Builds lists of tax codes for a consumption-tax report (SB070), choosing the source by the
 * current folder: in Hd the codes come from SB070CodeList filtered by rate and from a deduction
 * XML document, otherwise they are read from the report's own rows. BeginLoadCodeList clears
 * CodeList and EndLoadCodeList copies it into OldCodeList, so a load sits between them. The lookup
 * helpers scan a report section for the first row matching a code and return null when nothing
 * matches.
 */
using System;
using System.Collections;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.SB070
{
    using SB070 = Bravotix.Qyd.Data.Zenmetor07.SB070;
    /// <summary>
    /// ReportHelper supplies GetDeductionInfo, ValidateDeductionInfoPeriod, GetQualifiedRate and
    /// the ValidateSZPM2 hook overridden below.
    /// </summary>
    public class SB070Helper:ReportHelper
    {
        #region "属性变量"
        /// <summary>
        /// The only code this helper accepts; ValidateSZPM2 and the Hd branch of LoadMyCodeList
        /// both read it, so adding an entry widens both.
        /// </summary>
        public static string[] SB070CodeList = new string[] { "1831" };
        /// <summary>
        /// CodeList hands out this same instance, which each load clears and refills, so a caller
        /// keeping the reference sees later loads.
        /// </summary>
        private ArrayList codeList = new ArrayList();
        /// <summary>
        /// 上期有申报信息的税种
        /// </summary>
        public ArrayList OldCodeList = new ArrayList();
        /// <summary>
        /// 扣除项列表
        /// </summary>
        public ArrayList DeductionCodeList = new ArrayList();
        #endregion

        #region "公共方法"
        public SB070Helper()
        {

        }

        public ArrayList CodeList
        {
            get { return codeList; }
        }

        /// <summary>
        /// 开始装载列表
        /// </summary>
        public void BeginLoadCodeList()
        {
            codeList.Clear();
        }

        /// <summary>
        /// 结束装载列表
        /// </summary>
        public void EndLoadCodeList()
        {
            // A copy, so the Clear in a later BeginLoadCodeList or LoadMyCodeList leaves
            // OldCodeList holding the items of this load.
            OldCodeList = new ArrayList(CodeList);
        }

        /// <summary>
        /// 类型加载
        /// </summary>
        /// <param name="reportData"></param>
        public void LoadMyCodeList(Object reportData)
        {
            codeList.Clear();

            // In Hd the list comes from SB070CodeList rather than from report rows, and a code is
            // kept only when GetRate returns a non-empty rate.
            if (NsrEnvironment.CurFolder == FolderType.Hd)
            {
                string rate;
                foreach (string code in SB070CodeList)
                {
                    // An empty rate means the code has no row or rate in the report, so it is left
                    // out of the list.
                    rate = GetRate(code, reportData);
                    if (rate.Length == 0)
                    {
                        //如果报表中没有这一行的信息，则减少这一行的信息。
                        continue;
                    }

                    codeList.Add(code);
                }

            }
            else
            {
                // Each report row adds its TaxCode in row order, duplicates included; a null or
                // empty Rows array leaves the list empty.
                SB070 data = reportData as SB070;

                if (data.Body.Rows != null && data.Body.Rows.Length > 0)
                {
                    foreach (ConsumptionTaxRow item in data.Body.Rows)
                    {
                        codeList.Add(item.TaxCode);
                    }
                }
            }
        }
        #endregion

        #region "受保护的"
        /// <summary>
        /// 检查是否是合法的税种
        /// </summary>
        /// <param name="szpmRow"></param>
        /// <returns></returns>
        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            // Array.IndexOf compares with string equality, so the row passes only when ZSPMDM
            // exactly equals an entry of SB070CodeList.
            return (Array.IndexOf(SB070CodeList, szpmRow.ZSPMDM) >= 0);
        }
        #endregion

        #region "表外加载"
        /// <summary>
        /// 类型加载
        /// </summary>
        /// <param name="reportObject"></param>
        public void LoadDeductionCodeList(Object reportObject)
        {
            DeductionCodeList.Clear();
            if (NsrEnvironment.CurFolder == FolderType.Hd)
            {
                // A null document returns early with DeductionCodeList still empty, because it was
                // cleared above.
                XmlDocument xmlDoc = base.GetDeductionInfo();
                if (xmlDoc == null) return;

                //只需用到消费税的提取
                XmlNodeList nodeList = xmlDoc.SelectNodes("/WS_YHJHPJ/YHJHPJ/Row");
                foreach (XmlNode node in nodeList)
                {
                    // A Row with no ZSPMDM element yields an empty code, which fails the match
                    // below and is skipped.
                    string code = node["ZSPMDM"] != null ? node["ZSPMDM"].InnerText : string.Empty;
                    // The period check runs only for matching rows, and each row that passes adds
                    // the code again, so the list can hold duplicates.
                    if (code != "1831")     //1831-消费税
                    {
                        continue;
                    }
                    else
                    {
                        //检查所属期是否符合申报要求
                        if (!base.ValidateDeductionInfoPeriod(node)) continue;
                        //如果匹配
                        DeductionCodeList.Add(code);
                    }
                }
            }
            else
            {
                // Here every deduction row's TaxCode is added, with no code filter and no period
                // check.
                SB070 data = reportObject as SB070;
                if (data.Body.Deduction != null && data.Body.Deduction.Rows != null)
                {
                    foreach (ConsumptionDeductionRow code in data.Body.Deduction.Rows)
                    {
                        DeductionCodeList.Add(code.TaxCode);
                    }
                }
            }
        }
        #endregion

        #region "帮助方法"
        public DJ_SZPMRow GetTaxInfo(string taxCode)
        {
            // The first row whose ZSPMDM equals taxCode is returned.
            foreach (DJ_SZPMRow row in DJ_SZPM.SZPM)
            {
                if (row.ZSPMDM == taxCode) return row;
            }
            return null;
        }

        /// <summary>
        /// 获得税率
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetRate(string code, object zenmetorData)
        {
            // Input that is not an SB070 becomes null, and the My branch then returns an empty
            // string because GetReportRow finds no row.
            SB070 data = zenmetorData is SB070 ? zenmetorData as SB070 : null;
            if (NsrEnvironment.CurFolder == FolderType.My)
            {
                ConsumptionTaxRow row = this.GetReportRow(data, code);
                if (row != null)
                    return row.Rate;

                return string.Empty;
            }
            else
            {
                // Outside the My folder the report is not read; the rate comes from the base class
                // for the code alone.
                return base.GetQualifiedRate(code);
            }
        }

        /// <summary>
        /// 从资源中获取对应行
        /// </summary>
        /// <param name="report"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public ConsumptionTaxRow GetReportRow(SB070 report, string code)
        {
            if (report != null && report.Body.Rows != null)
            {
                //代码检查
                foreach (ConsumptionTaxRow row in report.Body.Rows)
                {
                    // Null entries are skipped, and the first matching row wins, so later rows
                    // with the same code are never returned.
                    if ((row != null) && (row.TaxCode == code))
                        return row;
                }
            }
            return null;
        }

        public ConsumptionTax GetTaxData(SB070 report)
        {
            if (report != null)
                return report.Body.Tax[0];

            return null;
        }

        public ConsumptionDeductionRow GetDeductionRow(SB070 report, string code)
        {
            if (report != null && report.Body.Deduction != null && report.Body.Deduction.Rows != null)
            {
                foreach (ConsumptionDeductionRow row in report.Body.Deduction.Rows)
                {
                    if ((row != null) && (row.TaxCode == code))
                        return row;
                }
            }
            return null;
        }

        public ConsumptionAgencyRow GetAgencyRow(SB070 report, int col)
        {
            if (report != null && report.Body.Agency != null && report.Body.Agency.Rows != null)
            {
                foreach (ConsumptionAgencyRow row in report.Body.Agency.Rows)
                {
                    // col is compared as its decimal string, so 3 matches a row whose Code is "3"
                    // but not one whose Code is "03".
                    if (row.Code == col.ToString())
                        return row;
                }
            }
            return null;
        }

        #endregion
    }
}
