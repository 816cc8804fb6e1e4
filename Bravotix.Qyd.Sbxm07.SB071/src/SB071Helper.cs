/*
 * Builds, for a consumption tax report, the list of tax item codes to show and the list of
 * deduction codes, and finds rows in a loaded report by code. Both load methods branch on the
 * current folder. In the work folder they filter fixed codes by rate or by deduction info. In the
 * reported folder they copy codes from the saved report body. Callers call BeginLoadCodeList, then
 * LoadMyCodeList, then EndLoadCodeList, which snapshots the result into OldCodeList.
 */
using System;
using System.Collections;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.SB071
{
    public class SB071Helper : ReportHelper
    {
        #region 静态数组
        /// <summary>
        /// The nine candidate item codes. ValidateSZPM2 and the work-folder branch of
        /// LoadMyCodeList both check against this array.
        /// </summary>
        public static string[] SB071CodeList = 
        {
            "1731", "1732", "1733", "1734", "1735", "1736", "1737", "1738", "1739"
        };
        #endregion

        public SB071Helper()
        {
        }

        #region 健全的代码表
        private ArrayList codeList = new ArrayList();
        /// <summary>
        /// Returns the live backing list rather than a copy, so callers see every later clear and
        /// load.
        /// </summary>
        public ArrayList CodeList
        {
            get { return codeList; }
        }

        public void BeginLoadCodeList()
        {
            codeList.Clear();
        }

        public void EndLoadCodeList()
        {
            // OldCodeList gets a copy of CodeList, so a later BeginLoadCodeList or LoadMyCodeList
            // clear leaves it holding the items of this load.
            OldCodeList = new ArrayList(CodeList);
        }

        /// <summary>
        /// A row passes only when its code is in SB071CodeList, e.g. "1735" gives index 4 and true,
        /// while "1740" gives -1 and false.
        /// </summary>
        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            return Array.IndexOf(SB071CodeList, szpmRow.ZSPMDM) >= 0;
        }

        public void LoadMyCodeList(object reportData)
        {
            codeList.Clear();

            string rate;

            // A code is kept only when GetRate returns a non-empty rate, so the list keeps the
            // order of SB071CodeList and leaves out items with no qualified rate.
            if (NsrEnvironment.CurFolder == FolderType.WorkFolder)
            {
                foreach (string code in SB071CodeList)
                {
                    rate = GetRate(code, reportData);
                    if (rate.Length == 0)
                        continue;
                    codeList.Add(code);
                }
            }
            else
            {
                Bravotix.Qyd.Data.Zenmetor07.SB071 report = reportData as Bravotix.Qyd.Data.Zenmetor07.SB071;
                // Codes come from the saved rows in their stored order, with duplicates kept; with
                // no rows the list stays empty.
                if (report.Body.Rows != null && report.Body.Rows.Length > 0)
                { // 读已报
                    foreach (ConsumptionTaxRow row in report.Body.Rows)
                        codeList.Add(row.TaxCode); // 报表税种代码
                }
            }
        }

        #endregion

        #region 扣除项目代码表
        /// <summary>
        /// Filled by EndLoadCodeList with a copy of the codes from the last load.
        /// </summary>
        public ArrayList OldCodeList = new ArrayList();
        public ArrayList DeductionCodeList = new ArrayList();

        public void LoadDeductionCodeList(object reportObject)
        {
            DeductionCodeList.Clear();
            if (NsrEnvironment.CurFolder == FolderType.WorkFolder)
            {
                XmlDocument taxDeductionInfo = GetDeductionInfo();
                if (taxDeductionInfo == null)
                    return;

                XmlNodeList nl = taxDeductionInfo.SelectNodes("/WS_YHJHPJ/YHJHPJ/Row");
                foreach (XmlNode node in nl)
                {
                    // A row without a ZSPMDM element gets an empty code, which the filter below
                    // then skips.
                    string zspmdm = node["ZSPMDM"] != null ? node["ZSPMDM"].InnerText : string.Empty;

                    // Only codes 1733 to 1739 can carry deductions, so 1731 and 1732 are dropped
                    // here even though they are in SB071CodeList.
                    if (zspmdm != "1733" && zspmdm != "1734" && zspmdm != "1735" &&
                        zspmdm != "1736" && zspmdm != "1737" && zspmdm != "1738" &&
                        zspmdm != "1739")
                        continue;

                    // Rows whose period does not pass are skipped, but a code can still be added
                    // twice if two rows pass.
                    if (!ValidateDeductionInfoPeriod(node))
                        continue;

                    DeductionCodeList.Add(zspmdm);
                }
            }
            else // 已报
            {
                Bravotix.Qyd.Data.Zenmetor07.SB071 report = reportObject as Bravotix.Qyd.Data.Zenmetor07.SB071;

                if (report.Body.Deduction != null && report.Body.Deduction.Rows != null)
                {
                    foreach (ConsumptionDeductionRow row in report.Body.Deduction.Rows)
                        DeductionCodeList.Add(row.TaxCode);
                }
            }
        }
        #endregion

        #region 工具函数
        public string GetRate(string code, object zenmetorData)
        {
            Bravotix.Qyd.Data.Zenmetor07.SB071 report = zenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB071 ? zenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB071 : null;

            // In the reported folder the rate is the one stored on the saved row, or empty when no
            // row has the code. Otherwise GetQualifiedRate decides and the report is not used.
            if (NsrEnvironment.CurFolder == FolderType.ReportedFolder)
            {
                ConsumptionTaxRow row = GetReportRow(report, code);
                if (row != null)
                    return row.Rate;
                else
                    return string.Empty;
            }
            else
                return GetQualifiedRate(code);
        }

        /// <summary>
        /// Scans the rows in order and returns the first one whose TaxCode matches, skipping null
        /// entries. It returns null when the report or its rows are absent.
        /// </summary>
        public ConsumptionTaxRow GetReportRow(Bravotix.Qyd.Data.Zenmetor07.SB071 report, string code)
        {
            if (report != null && report.Body.Rows != null)
            {
                foreach (ConsumptionTaxRow row in report.Body.Rows)
                {
                    if (row != null && row.TaxCode == code)
                        return row;
                }
            }
            return null;
        }

        public ConsumptionTax GetTaxData(Bravotix.Qyd.Data.Zenmetor07.SB071 report)
        {
            // Returns the first Tax entry of the body, or null for a null report.
            return report != null ? report.Body.Tax[0] : null;
        }

        public ConsumptionDeductionRow GetDeductionRow(Bravotix.Qyd.Data.Zenmetor07.SB071 report, string code)
        {
            if (report != null && report.Body.Deduction != null &&
                report.Body.Deduction.Rows != null)
            {
                foreach (ConsumptionDeductionRow row in report.Body.Deduction.Rows)
                {
                    if (row != null && row.TaxCode == code)
                        return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches a row's Code text against col written in decimal, so col 3 matches Code "3".
        /// </summary>
        public ConsumptionAgencyRow GetAgencyRow(Bravotix.Qyd.Data.Zenmetor07.SB071 report, int col)
        {
            if (report != null && report.Body.Agency != null &&
                report.Body.Agency.Rows != null)
            {
                foreach (ConsumptionAgencyRow row in report.Body.Agency.Rows)
                {
                    if (row.Code == col.ToString())
                        return row;
                }
            }
            return null;
        }
        #endregion
    }
}
