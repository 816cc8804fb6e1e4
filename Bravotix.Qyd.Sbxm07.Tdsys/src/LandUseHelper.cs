/*
 * Fills the land-use table and its deduction table from the newest *_DJ_TDSYS_*.xml in
 * HedsjDirectory. Each TDSYS/Row element yields one land-use row and up to three deduction rows. A
 * fresh GUID, stored as InternalID on the land row and as ParentID on its deduction rows, ties
 * them together. Dates are clipped to the SSQS to SSQZ period before months are counted.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	public class LandUseHelper : ReportHelper
	{
        const int deductionCount = 3;

		public LandUseHelper()
		{
		}

		public void LoadData(DataTable table, DataTable tableDeduction)
		{
			// Both tables are cleared first, so they stay empty when no file matches; the files
			// are sorted by name and the last one is used.
			table.Rows.Clear();
            tableDeduction.Rows.Clear();
            
			string[] xmlFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_DJ_TDSYS_*.xml");
			if (xmlFiles.Length > 0)
			{
				Array.Sort(xmlFiles);
				XmlDocument xmlDoc = StaticLib.LoadXmlDocument(xmlFiles[xmlFiles.Length - 1]);

                string internalID;

                foreach (XmlNode xmlNode in xmlDoc.DocumentElement.SelectNodes("TDSYS/Row"))
                {
                    // A new GUID is made on every load, so InternalID and ParentID links hold only
                    // within that load.
                    internalID = Guid.NewGuid().ToString();

                    LoadLandUseRow(table, xmlNode, internalID);
                    LoadDeductionRow(tableDeduction, xmlNode, internalID);
                }
			}
		}

        private void LoadLandUseRow(DataTable dataTable, XmlNode xmlNode, string internalID)
        {
            DataRow row = dataTable.NewRow();

            // Index is the 1-based position in the order rows are added.
            row["Index"] = dataTable.Rows.Count + 1;

            row["ID"] = xmlNode["TDDJXH"].InnerText;
            row["LandID"] = xmlNode["ZDDH"].InnerText;
            row["LandArea"] = ToDecimal(xmlNode, "TDMJ");

            // An 8-character YXQSRQ later than SSQS replaces it as the start. Any other length
            // keeps SSQS, and 8 characters that are not in yyyyMMdd form make ParseExact throw.
            string s1 = xmlNode["YXQSRQ"].InnerText;
            DateTime dt1 = this.SSQS;
            if (s1.Length == 8 && DateTime.ParseExact(s1, "yyyyMMdd", null) > dt1)
                dt1 = DateTime.ParseExact(s1, "yyyyMMdd", null);

            row["BeginDate"] = dt1;

            // Mirrors the start: an 8-character YXZZRQ earlier than SSQZ becomes the end date.
            string s2 = xmlNode["YXZZRQ"].InnerText;
            DateTime dt2 = this.SSQZ;
            if (s2.Length == 8 && DateTime.ParseExact(s2, "yyyyMMdd", null) < dt2)
                dt2 = DateTime.ParseExact(s2, "yyyyMMdd", null);

            row["EndDate"] = dt2;
            row["Monthes"] = ReportHelper.GetMonthes(dt1, dt2);

            row["LandClass"] = xmlNode["ZSPMDM"].InnerText;
            row["LandClassName"] = xmlNode["ZSPMDM_MC"].InnerText;

            row["Rate"] = ToDecimal(xmlNode, "DWSE");
            row["InternalID"] = internalID;

            dataTable.Rows.Add(row);
        }

        /// <summary>
        /// True when slot n has a non-empty ZBJMXZDM element; a missing element counts as no
        /// deduction instead of throwing.
        /// </summary>
        private bool ExistDeduction(int row, XmlNode xmlNode)
        {
            string xml = "ZBJMXZDM"+row.ToString();
            return xmlNode[xml]!=null && xmlNode[xml].InnerText.Length>0;
        }

        private void LoadDeductionRow(DataTable dataTable, XmlNode xmlNode, string internalID)
        {
            // Slots 1 to deductionCount are checked, and an empty slot adds no row, so Index has
            // no gaps.
            for (int i = 1; i <= deductionCount; i++)
            {
                if (!ExistDeduction(i, xmlNode))
                    continue;

                DataRow row = dataTable.NewRow();

                row["Index"] = dataTable.Rows.Count + 1;

                // ID repeats the land row's TDDJXH, and LandUseMediator sums deductions onto land
                // rows by this value.
                row["ID"] = xmlNode["TDDJXH"].InnerText;

                string s3 = xmlNode["JMHD_QSRQ"+i.ToString()].InnerText;
                string s4 = xmlNode["JMHD_ZZRQ"+i.ToString()].InnerText;

                // Each slot is clipped like the land row: JMHD_QSRQn and JMHD_ZZRQn are held
                // within SSQS and SSQZ.
                DateTime dt3 = this.SSQS;
                if (s3.Length == 8 && DateTime.ParseExact(s3, "yyyyMMdd", null) > this.SSQS)
                    dt3 = DateTime.ParseExact(s3, "yyyyMMdd", null);

                DateTime dt4 = this.SSQZ;
                if (s4.Length == 8 && DateTime.ParseExact(s4, "yyyyMMdd", null) < this.SSQZ)
                    dt4 = DateTime.ParseExact(s4, "yyyyMMdd", null);

                row["BeginDate"] = dt3;
                row["EndDate"] = dt4;

                string deductionCode = xmlNode["ZBJMXZDM"+i.ToString()].InnerText;
                row["DeductionCode"] = deductionCode;
                row["DeductionName"] = GetDeductionNameByCode(deductionCode);

                row["LandArea"] = ToDecimal(xmlNode, "JMSTDMJ"+i.ToString());
                row["Rate"] = ToDecimal(xmlNode, "DWSE");
                
                // YJMS_JEn is multiplied by the clipped month count, so a value of 10 over 3
                // months gives 30.
                row["Deduction"] = ReportHelper.GetMonthes(dt3, dt4)*ToDecimal(xmlNode, "YJMS_JE"+i.ToString());
                row["LandClass"] = xmlNode["ZSPMDM"].InnerText;
                row["LandClassName"] = xmlNode["ZSPMDM_MC"].InnerText;

                row["ParentID"] = internalID;

                dataTable.Rows.Add(row);
            }
        }
	}
}
