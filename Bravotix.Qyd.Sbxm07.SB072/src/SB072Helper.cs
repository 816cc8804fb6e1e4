/*
 * Supplies SB072 lookup data: code tables for the Type and FWLX columns, a mapping from FWLX code
 * to apartment group, and house records read from the newest matching XML file and searched by
 * project number.
 */
namespace Bravotix.Qyd.Sbxm07.SB072
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Data;
    using System.Windows.Forms;

    public class SB072Helper : Data.ReportHelper
    {
        public XmlNodeList HouseInformationNodes = null;

        public SB072Helper()
        {
        }
        /// <summary>
        /// Each row is (code, name), so the table needs at least two columns.
        /// </summary>
        public static void LoadType(DataTable dataTable)
        {
            dataTable.Rows.Add("1", "普通住宅");
            dataTable.Rows.Add("2", "非普通住宅");
            dataTable.Rows.Add("3", "其他住宅");
        }
        public static void LoadReportType(DataTable dataTable)
        {
            dataTable.Rows.Add("011", "经济适用房");
            dataTable.Rows.Add("012", "廉租住房");
            dataTable.Rows.Add("013", "公共租赁房");
            dataTable.Rows.Add("014", "其他保障性住房");
            dataTable.Rows.Add("020", "其他住房");
            dataTable.Rows.Add("030", "非住房");
        }
        /// <summary>
        /// Only "030" and "020" are singled out; every other code, null included, counts as
        /// Indemnificatory.
        /// </summary>
        public static ApartmentType GetApartmentType(string typeCode)
        {
            switch(typeCode)
            {
                case "030": 
                    return ApartmentType.Non;
                case "020":
                    return ApartmentType.Other;
                default:
                    return ApartmentType.Indemnificatory;
            }
        }
        /// <summary>
        /// Clears earlier data first, so with no matching file HouseInformationNodes stays null.
        /// The last file in sorted order is loaded and only Row elements whose YSBZ is '1' are
        /// kept; a null XmlResolver stops external references from being fetched.
        /// </summary>
        public void LoadQualifiedData()
        {
            HouseInformationNodes = null;
            string[] sFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_SB_FWDJXX_*");
            if (sFiles.Length > 0)
            {
                Array.Sort(sFiles);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sFiles[sFiles.Length - 1]);
                HouseInformationNodes = doc.DocumentElement.SelectNodes("Row[YSBZ='1']");
            }
        }
        /// <summary>
        /// Linear search that returns the first record whose XMBH text equals id, or null when
        /// nothing is loaded or nothing matches.
        /// </summary>
        public XmlNode GetHouseInformationNode(string id)
        {
            if (HouseInformationNodes == null || HouseInformationNodes.Count == 0)
                return null;

            foreach (XmlNode node in HouseInformationNodes)
                if (node["XMBH"].InnerText == id)
                    return node;
            return null;
        }
    }
}
