/*
 * Fills four DataTables (price rows, rental rows and the deduction rows of each) from one of two
 * sources, clearing all four first. LoadData reads the Row nodes under FCS from the XML file whose
 * path sorts last among the matching files in NsrEnvironment.HedsjDirectory. Rows whose FWLX is 1
 * go to the price tables and all others go to the rental tables. Each XML row gets a new GUID,
 * stored as InternalID on its main row and as ParentID on its deduction rows, and this is the link
 * later used to total deductions. LoadReport instead copies stored values, including those IDs,
 * from a report object. Dates read from XML are clamped so that they fall no earlier than SSQS and
 * no later than SSQZ, both inherited from ReportHelper.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Base;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.RealEstate;

namespace Bravotix.Qyd.Sbxm07.Fcs
{
    public class EstateHelper:ReportHelper
    {
        /// <summary>
        /// Stem of the numbered price deduction code elements; slot i reads the element named by
        /// this stem followed by i.
        /// </summary>
        private const string deductionCodeName = "JMSXZ_DM";
        /// <summary>
        /// Number of numbered deduction slots checked on each price row, 1 through 3.
        /// </summary>
        private const int deductionCount = 3;
        /// <summary>
        /// Rental rows carry a single, unnumbered deduction code element.
        /// </summary>
        private const string rentalDeductionCodeName = "JMSXZDM";

        public EstateHelper()
        {

        }

        /// <summary>
        /// When no file matches the pattern, the four tables are simply left empty.
        /// </summary>
        public void LoadData(
            DataTable tablePrice, DataTable tableRental,
            DataTable tablePriceDeduction, DataTable tableRentalDeduction)
        {
            tablePrice.Rows.Clear();
            tableRental.Rows.Clear();
            tablePriceDeduction.Rows.Clear();
            tableRentalDeduction.Rows.Clear();
       
            string[] fileNames = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_DJ_FCS_*.xml");
            if(fileNames.Length>0)
            {
                // The file chosen is the one whose path sorts last as a string; file timestamps
                // play no part.
                Array.Sort(fileNames);
                XmlDocument xmlDocument = StaticLib.LoadXmlDocument(fileNames[fileNames.Length - 1]);
                string internalID;
                foreach (XmlNode xmlNode in xmlDocument.DocumentElement.SelectNodes("FCS/Row"))
                {
                    // A fresh GUID for each XML row. Passing the same value to both loaders of a
                    // branch is what ties deduction rows to their parent row.
                    internalID = Guid.NewGuid().ToString();
                    // Only the exact text 1 selects the price tables; any other value, including
                    // empty, goes to the rental tables. A missing FWLX element makes this line
                    // throw.
                    if (xmlNode["FWLX"].InnerText == "1")
                    {
                        LoadPriceRow(tablePrice, xmlNode, internalID);
                        LoadPriceDeductionRow(tablePriceDeduction, xmlNode, internalID);
                    }
                    else
                    {
                        LoadRentalRow(tableRental, xmlNode, internalID);
                        LoadRentalDeductionRow(tableRentalDeduction, xmlNode, internalID);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the contents of all four tables with the rows stored in report. Each loader
        /// returns early when its array is null or empty, leaving that table empty.
        /// </summary>
        public void LoadReport(
            DataTable tablePrice, DataTable tableRental,
            DataTable tablePriceDeduction, DataTable tableRentalDeduction, Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs report)
        {
            tablePrice.Rows.Clear();
            tableRental.Rows.Clear();
            tablePriceDeduction.Rows.Clear();
            tableRentalDeduction.Rows.Clear();
            LoadPrice(tablePrice, report);
            LoadRental(tableRental, report);
            LoadPriceDeduction(tablePriceDeduction, report);
            LoadRentalDeduction(tableRentalDeduction, report);
        }

        private void LoadPrice(
            DataTable tablePrice, Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs report)
        {
            if (report.Body.PriceBaseRows == null || report.Body.PriceBaseRows.Length == 0) return;

            DataRow dataRow;
            foreach (PriceBaseRow priceBaseRow in report.Body.PriceBaseRows)
            {
                dataRow = tablePrice.NewRow();
                // Index, IDs and dates are taken from the report, not generated. A value that
                // fails to parse throws partway through, after earlier rows have already been
                // added.
                dataRow["Index"] = int.Parse(priceBaseRow.Index);
                dataRow["EstateID"] = priceBaseRow.EstateID;
                dataRow["TaxType"] = priceBaseRow.TaxTypeCode;
                dataRow["TaxCode"] = priceBaseRow.TaxCode;
                dataRow["Price"] = decimal.Parse(priceBaseRow.Price);
                dataRow["RentalPrice"] = decimal.Parse(priceBaseRow.RentalPrice);
                dataRow["Ratio"] = decimal.Parse(priceBaseRow.Ratio);
                // Rate is not read from the report: every price row gets the constant 0.012, which
                // is 12 at scale 3.
                dataRow["Rate"] = new decimal(12, 0, 0, false, 3);
                dataRow["BeginDate"] = DateTime.ParseExact(priceBaseRow.BeginDate, "yyyyMMdd", null);
                dataRow["EndDate"] = DateTime.ParseExact(priceBaseRow.EndDate, "yyyyMMdd", null);
                dataRow["InternalID"] = priceBaseRow.InternalID;
                tablePrice.Rows.Add(dataRow);
            }
        }

        private void LoadRental(
            DataTable tableRental, Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs report)
        {
            if (report.Body.RentalBaseRows == null || report.Body.RentalBaseRows.Length == 0) return;

            DataRow dataRow;
            foreach (RentalBaseRow rentalBaseRow in report.Body.RentalBaseRows)
            {
                dataRow = tableRental.NewRow();
                dataRow["Index"] = int.Parse(rentalBaseRow.Index);
                dataRow["EstateID"] = rentalBaseRow.EstateID;
                dataRow["TaxType"] = rentalBaseRow.TaxTypeCode;
                dataRow["TaxCode"] = rentalBaseRow.TaxCode;
                dataRow["RentalIncome"] = decimal.Parse(rentalBaseRow.RentalIncome);
                // Every rental row gets the constant 0.12 (12 at scale 2), whatever the report
                // holds.
                dataRow["Rate"] = new decimal(12, 0, 0, false, 2);
                dataRow["InternalID"] = rentalBaseRow.InternalID;
                dataRow["RentalID"] = rentalBaseRow.RentalID;
                dataRow["CertificateID"] = rentalBaseRow.CertificateID;
                dataRow["Address"] = rentalBaseRow.Address;
                dataRow["Tenant"] = rentalBaseRow.Tenant;
                tableRental.Rows.Add(dataRow);
            }
        }

        private void LoadPriceDeduction(
            DataTable tablePriceDeduction, Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs report)
        {
            if (report.Body.PriceBaseDeductionRows == null || report.Body.PriceBaseDeductionRows.Length == 0) return;

            DataRow dataRow;
            foreach (PriceBaseDeductionRow priceBaseDeductionRow in report.Body.PriceBaseDeductionRows)
            {
                dataRow = tablePriceDeduction.NewRow();
                dataRow["Index"] = int.Parse(priceBaseDeductionRow.Index);
                dataRow["ID"] = priceBaseDeductionRow.EstateID;
                dataRow["DeductionCode"] = priceBaseDeductionRow.DeductionCode;
                dataRow["DeductionName"] = GetDeductionNameByCode(priceBaseDeductionRow.DeductionCode);

                dataRow["BeginDate"] = DateTime.ParseExact(priceBaseDeductionRow.BeginDate, "yyyyMMdd", null);
                dataRow["EndDate"] = DateTime.ParseExact(priceBaseDeductionRow.EndDate, "yyyyMMdd", null);
                dataRow["Deduction"] = decimal.Parse(priceBaseDeductionRow.Deduction);

                dataRow["Price"] = decimal.Parse(priceBaseDeductionRow.Price);
                dataRow["Ratio"] = decimal.Parse(priceBaseDeductionRow.Ratio);
                dataRow["Rate"] = new decimal(12, 0, 0, false, 3);
                dataRow["ParentID"] = priceBaseDeductionRow.ParentID;
                tablePriceDeduction.Rows.Add(dataRow);
            }
        }

        private void LoadRentalDeduction(
            DataTable tableRentalDeduction, Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs report)
        {

            if (report.Body.RentalBaseDeductionRows == null || report.Body.RentalBaseDeductionRows.Length == 0) return;

            DataRow dataRow;
            string deductionCode;
            foreach (RentalBaseDeductionRow rentalBaseDeductionRow in report.Body.RentalBaseDeductionRows)
            {
                dataRow = tableRentalDeduction.NewRow();
                dataRow["Index"] = int.Parse(rentalBaseDeductionRow.Index);
                dataRow["ID"] = rentalBaseDeductionRow.EstateID;
                deductionCode = rentalBaseDeductionRow.DeductionCode;
                dataRow["DeductionCode"] = deductionCode;
                dataRow["DeductionName"] = GetDeductionNameByCode(deductionCode);

                dataRow["Deduction"] = decimal.Parse(rentalBaseDeductionRow.Deduction);
                dataRow["RentalIncome"] = decimal.Parse(rentalBaseDeductionRow.RentalIncome);
                dataRow["Rate"] = new decimal(12, 0, 0, false, 2);
                dataRow["ParentID"] = rentalBaseDeductionRow.ParentID;
                dataRow["RentalID"] = rentalBaseDeductionRow.RentalID;

                tableRentalDeduction.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// Checks the slot's code element, for example JMSXZ_DM2 for row 2. An absent element or
        /// empty text means the slot is unused.
        /// </summary>
        private bool ExistPriceDeduction(int row, XmlNode xmlNode)
        {
            string fieldName = deductionCodeName + row.ToString();
            return xmlNode[fieldName] != null && xmlNode[fieldName].InnerText.Length > 0;
        }

        private bool ExistRentalDeduction(XmlNode xmlNode)
        {
            return xmlNode[rentalDeductionCodeName] != null && xmlNode[rentalDeductionCodeName].InnerText.Length > 0;
        }

        private void LoadPriceDeductionRow(DataTable tablePriceDeduction,
                                         XmlNode xmlNode, string internalID)
        {
            // Each non-empty slot becomes its own deduction row, so one price row yields zero to
            // three deduction rows.
            for (int i = 1; i <= deductionCount; i++)
            {
                if (!ExistPriceDeduction(i, xmlNode)) continue; 
                DataRow dataRow = tablePriceDeduction.NewRow();
                // Index is computed before the row is added, which numbers rows 1, 2, 3 in the
                // order they are added across all XML rows.
                dataRow["Index"] = dataRow.Table.Rows.Count + 1;
                dataRow["ID"] = xmlNode["FCDJXH"].InnerText;
                string deductionCode = xmlNode[deductionCodeName + i.ToString()].InnerText;
                dataRow["DeductionCode"] = deductionCode;
                dataRow["DeductionName"] = GetDeductionNameByCode(deductionCode); ;
                // When a slot's code element is present, its date elements must exist too, or
                // reading InnerText throws.
                string beginDate = xmlNode["JMS_QSRQ" + i.ToString()].InnerText;
                string endDate = xmlNode["JMS_ZZRQ" + i.ToString()].InnerText;
                // The begin date becomes the later of SSQS and the slot's date, and the end date
                // the earlier of SSQZ and its date. Text that is not exactly 8 characters is
                // ignored and the bound kept, while 8 characters that are not a valid yyyyMMdd
                // date make ParseExact throw.
                DateTime beginReportDate = SSQS;
                if (beginDate.Length == 8 && DateTime.ParseExact(beginDate, "yyyyMMdd", null) > SSQS)
                    beginReportDate = DateTime.ParseExact(beginDate, "yyyyMMdd", null);
                DateTime endReportDate = SSQZ;
                if (endDate.Length == 8 && DateTime.ParseExact(endDate, "yyyyMMdd", null) < SSQZ)
                    endReportDate = DateTime.ParseExact(endDate, "yyyyMMdd", null);
                dataRow["BeginDate"] = beginReportDate;
                dataRow["EndDate"] = endReportDate;
                decimal deduction = ToDecimal(xmlNode, "YJMSJE" + i.ToString());
                dataRow["MonthDeduction"] = deduction;
                // MonthDeduction keeps the per-month amount, and Deduction scales it by GetMonthes
                // over the clamped range. That Deduction is the value EstateMediator totals for
                // each parent row.
                dataRow["Deduction"] = GetMonthes(beginReportDate,endReportDate) * deduction;
                dataRow["Price"] = ToDecimal(xmlNode, "JMSFCYZ" + i.ToString());
                // Ratio is one minus the KCL value; for example, KCL 0.3 gives 0.7.
                dataRow["Ratio"] = (1-ToDecimal(xmlNode, "KCL"));
                dataRow["Rate"] = new decimal(12, 0, 0, false, 3);
                dataRow["ParentID"] = internalID;
                tablePriceDeduction.Rows.Add(dataRow);
            }
        }

        private void LoadRentalDeductionRow(DataTable tableRentalDeduction,
                                                    XmlNode xmlNode, string internalID)
        {
            // A rental row has at most one deduction.
            if (!ExistRentalDeduction(xmlNode)) return;
            DataRow dataRow = tableRentalDeduction.NewRow();
            dataRow["Index"] = dataRow.Table.Rows.Count + 1;
            dataRow["ID"] = xmlNode["FCDJXH"].InnerText;
            string deductionCode = xmlNode[rentalDeductionCodeName].InnerText;
            dataRow["DeductionCode"] = deductionCode;
            dataRow["DeductionName"] = GetDeductionNameByCode(deductionCode);
            // Rental deduction dates are not read from XML; they always span SSQS to SSQZ.
            DateTime beginReportDate = SSQS;
            DateTime endReportDate = SSQZ;
            dataRow["BeginDate"] = beginReportDate;
            dataRow["EndDate"] = endReportDate;
            decimal deduction = ToDecimal(xmlNode, "JMSE");
            dataRow["MonthDeduction"] = deduction;
            // Unlike price deductions, the amount is not multiplied by a month count, so
            // MonthDeduction and Deduction hold the same JMSE value.
            dataRow["Deduction"] = deduction;
            dataRow["RentalIncome"] = ToDecimal(xmlNode, "JMSZJSR");
            dataRow["Rate"] = new decimal(12, 0, 0, false, 2);
            dataRow["ParentID"] = internalID;
            dataRow["RentalID"] = xmlNode["FCCZXH"].InnerText;
            tableRentalDeduction.Rows.Add(dataRow);
        }

        /// <summary>
        /// Fills the columns shared by price and rental rows. It must run before the row is added,
        /// so that Rows.Count still excludes the row and the first row after clearing gets Index 1.
        /// </summary>
        private void LoadDataRow(DataRow dataRow, XmlNode xmlNode)
        {
            dataRow["Index"] = dataRow.Table.Rows.Count + 1;
            dataRow["EstateID"] = xmlNode["FCDJXH"].InnerText;
            dataRow["TaxType"] = xmlNode["ZSXMDM"].InnerText;
            dataRow["TaxCode"] = xmlNode["ZSPMDM"].InnerText;
        }

        private void LoadPriceRow(DataTable tablePrice,
                                         XmlNode xmlNode, string internalID)
        {
            DataRow dataRow = tablePrice.NewRow();
            LoadDataRow(dataRow, xmlNode);
            dataRow["Price"] = ToDecimal(xmlNode, "FWZMYZ");
            dataRow["RentalPrice"] = ToDecimal(xmlNode, "CZFCYZJE");
            dataRow["Ratio"] = (1-ToDecimal(xmlNode, "KCL"));
            // Rate comes from the SL child of the node that GetTaxCodeInfo returns for the row's
            // two codes. When there is no node, or the rate is zero, the constant 0.012 is used
            // instead.
            XmlNode taxCodeNode = GetTaxCodeInfo(xmlNode["ZSXMDM"].InnerText, xmlNode["ZSPMDM"].InnerText);
            decimal rate = taxCodeNode==null?0:ToDecimal(taxCodeNode, "SL");
            dataRow["Rate"] = rate == 0 ? new decimal(12, 0, 0, false, 3) : rate;
            // Same clamping as for deductions: YXQSRQ can only move the begin date later than
            // SSQS, and YXZZRQ can only move the end date earlier than SSQZ.
            string beginDate = xmlNode["YXQSRQ"].InnerText;
            DateTime beginReportDate = SSQS;
            if (beginDate.Length == 8 && DateTime.ParseExact(beginDate, "yyyyMMdd", null) > beginReportDate)
                beginReportDate = DateTime.ParseExact(beginDate, "yyyyMMdd", null);
            dataRow["BeginDate"] = beginReportDate;
            string endDate = xmlNode["YXZZRQ"].InnerText;
            DateTime endReportDate = SSQZ;
            if (endDate.Length == 8 && DateTime.ParseExact(endDate, "yyyyMMdd", null) < endReportDate)
                endReportDate = DateTime.ParseExact(endDate, "yyyyMMdd", null);
            dataRow["EndDate"] = endReportDate;
            dataRow["InternalID"] = internalID;
            tablePrice.Rows.Add(dataRow);
        }

        private void LoadRentalRow(DataTable tableRental,
                                         XmlNode xmlNode, string internalID)
        {
            DataRow dataRow = tableRental.NewRow();
            LoadDataRow(dataRow, xmlNode);
            dataRow["RentalIncome"] = ToDecimal(xmlNode, "SBZJSR");
            // Same rate lookup as for price rows, but the fallback is 0.12.
            XmlNode taxCodeNode = GetTaxCodeInfo(xmlNode["ZSXMDM"].InnerText, xmlNode["ZSPMDM"].InnerText);
            decimal rate = taxCodeNode == null ? 0 : ToDecimal(taxCodeNode, "SL");
            dataRow["Rate"] = rate == 0 ? new decimal(12, 0, 0, false, 2) : rate;
            dataRow["InternalID"] = internalID;
            dataRow["RentalID"] = xmlNode["FCCZXH"].InnerText;
            dataRow["CertificateID"] = xmlNode["FQZH"].InnerText;
            dataRow["Address"] = xmlNode["FWJTDDZ"].InnerText;
            dataRow["Tenant"] = xmlNode["CZFMC"].InnerText;
            tableRental.Rows.Add(dataRow);
        }
    }
}
