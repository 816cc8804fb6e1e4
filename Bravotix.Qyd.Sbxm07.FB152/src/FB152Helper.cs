/*
 * Builds the lookup data and row lists for the FB152 report form. It lazily loads four catalogue
 * XML documents embedded in the assembly into static fields. It answers code lookups against them,
 * and fills a caller-supplied DataTable from the newest matching account file plus any saved
 * report rows. LoadAccountData must run first, because LoadYYSPM and LoadYGZPM read the document
 * it loads and GetNSQX depends on the YBNSR flag it sets. A standalone Main turns spreadsheet
 * sheets into XML files of Row elements whose children are named F1, F2 and so on, the shape every
 * lookup here queries.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.Reflection;
using System.Diagnostics;
using Bravotix.Qyd.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Bravotix.Qyd.Data.Zenmetor07;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace Bravotix.Qyd.Sbxm07.FB152
{
    public class FB152Helper : ReportHelper
    {
        /// <summary>
        /// Set only by LoadAccountData, and only when an account file is found; while false,
        /// GetNSQX always returns "季".
        /// </summary>
        public bool YBNSR = false;
        /// <summary>
        /// Shown in the JSFS column when a saved row's JSFS is "01"; SimpleMethod is shown for
        /// "02".
        /// </summary>
        public const string CommonMethod = "一般计税方式";
        public const string SimpleMethod = "简易计税方式";

        #region 营改增品目
        /// <summary>
        /// Built once from YGZPMDoc on first read, then returned from this static cache for the
        /// rest of the process.
        /// </summary>
        private static System.Data.DataTable dataTableYGZPM = null;
        static XmlDocument ygzpmDoc = null;
        /// <summary>
        /// Per-instance account document; stays null until LoadAccountData finds a file, and
        /// LoadYYSPM and LoadYGZPM dereference it directly.
        /// </summary>
        private XmlDocument ygzhdpmDoc = null;
        public static XmlDocument YGZPMDoc
        {
            get
            {
                // Loads the embedded catalogue on first access only; later calls reuse the same
                // static document.
                if (ygzpmDoc == null)
                {
                    ygzpmDoc = new XmlDocument();
                    ygzpmDoc.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.FB152.YGZPM.xml"));
                }

                return ygzpmDoc;
            }
        }

        public static System.Data.DataTable DataTableYGZPM
        {
            get
            {
                if (dataTableYGZPM == null)
                {
                    dataTableYGZPM = new System.Data.DataTable();
                    dataTableYGZPM.Columns.Add("PMDM");
                    dataTableYGZPM.Columns.Add("PMMC");
                    dataTableYGZPM.Columns.Add("SL", typeof(decimal));
                    dataTableYGZPM.Columns.Add("ZSL", typeof(decimal));
                    // The fifth column is unnamed and gets no value from the Rows.Add call below,
                    // so it is left empty.
                    dataTableYGZPM.Columns.Add();
                    // Fills PMDM from F1, PMMC from "F1 | F2", and SL and ZSL from F3 and F4. For
                    // example, F1 "X" and F2 "Y" give PMMC "X | Y". The table is cached before
                    // this loop, so a failed decimal.Parse leaves a partly filled table in the
                    // cache.
                    foreach (XmlNode rowNode in YGZPMDoc.DocumentElement.SelectNodes("Row"))
                        dataTableYGZPM.Rows.Add(rowNode["F1"].InnerText, rowNode["F1"].InnerText + " | " + rowNode["F2"].InnerText, decimal.Parse(rowNode["F3"].InnerText), decimal.Parse(rowNode["F4"].InnerText));
                }
                return dataTableYGZPM;
            }
        }
        #endregion

        #region 简易征收品目
        static XmlDocument jyzspmDoc = null;
        public static XmlDocument JYZSPMDoc
        {
            get
            {
                if (jyzspmDoc == null)
                {
                    jyzspmDoc = new XmlDocument();
                    jyzspmDoc.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.FB152.JYZSPM.xml"));
                }

                return jyzspmDoc;
            }
        }

        public static bool IsJYZSPM(string code)
        {
            // True when any Row has F1 equal to the code; an unknown code gives false.
            return JYZSPMDoc.DocumentElement.SelectSingleNode("Row[F1='" + code + "']") != null;
        }

        #endregion

        #region 简易征收判断依据：一般纳税人
        static XmlDocument jbybnsrDoc = null;
        public static XmlDocument JBYBNSRDoc
        {
            get
            {
                if (jbybnsrDoc == null)
                {
                    jbybnsrDoc = new XmlDocument();
                    jbybnsrDoc.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.FB152.JBYBNSR.xml"));
                }

                return jbybnsrDoc;
            }
        }

        public static bool IsJBYBNSR(string nsrsbh)
        {
            // Looks the taxpayer identifier up in column F2 of the embedded list; GetNSQX uses
            // this to choose the period.
            return JBYBNSRDoc.DocumentElement.SelectSingleNode("Row[F2='" + nsrsbh + "']") != null;
        }
        #endregion

        #region 简易征收项目
        static XmlDocument jyzsxmDoc = null;
        public static XmlDocument JYZSXMDoc
        {
            get
            {
                if (jyzsxmDoc == null)
                {
                    jyzsxmDoc = new XmlDocument();
                    jyzsxmDoc.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.FB152.JYZSXM.xml"));
                }

                return jyzsxmDoc;
            }
        }

        /// <summary>
        /// Returns F6 only when it holds one value. A missing or empty code, an unknown code, or an
        /// F6 with "/" after its first character all give DBNull. For example, "A" returns "A" and
        /// "A/B" returns DBNull. A leading "/" at index 0 does not count as a separator.
        /// </summary>
        public static object GetJYZSXMValue(string pmCode)
        {
            if (pmCode == null || pmCode.Length == 0)
                return DBNull.Value;

            XmlNode pmNode = JYZSXMDoc.DocumentElement.SelectSingleNode("Row[F2='" + pmCode + "']");

            if (pmNode == null)
                return DBNull.Value;

            if (pmNode["F6"].InnerText.IndexOf("/") > 0)
                return DBNull.Value;

            return pmNode["F6"].InnerText;
        }

        /// <summary>
        /// True for any code that has a row in the catalogue, whatever its F6 holds.
        /// </summary>
        public static bool NeedLookUpEditor(string pmCode)
        {
            if (pmCode == null || pmCode.Length == 0)
                return false;

            XmlNode pmNode = JYZSXMDoc.DocumentElement.SelectSingleNode("Row[F2='" + pmCode + "']");

            if (pmNode == null)
                return false;

            return true;
        }

        /// <summary>
        /// For a known code this is exactly the case where GetJYZSXMValue returns DBNull, so the
        /// caller has to pick from several values.
        /// </summary>
        public static bool NeedSelectJSFS(string pmCode)
        {
            if (pmCode == null || pmCode.Length == 0)
                return false;

            XmlNode pmNode = JYZSXMDoc.DocumentElement.SelectSingleNode("Row[F2='" + pmCode + "']");

            if (pmNode == null)
                return false;

            return pmNode["F6"].InnerText.IndexOf("/") > 0;
        }

        /// <summary>
        /// Always returns a table with DM and MC columns; it is empty for a missing or unknown
        /// code.
        /// </summary>
        public static System.Data.DataTable GetXMTable(string pmCode)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("DM");
            table.Columns.Add("MC");
            if (pmCode != null && pmCode.Length > 0)
            {
                XmlNode pmNode = JYZSXMDoc.DocumentElement.SelectSingleNode("Row[F2='" + pmCode + "']");

                if (pmNode != null)
                {
                    // F6 parts become DM and F5 parts become MC, paired by position. For example,
                    // F6 "01/02" and F5 "a/b" give rows (01, a) and (02, b). F5 must have at least
                    // as many parts as F6, or keys[i] throws.
                    string[] nodeTexts = pmNode["F6"].InnerText.Split(new char[] { '/' });
                    string[] keys = pmNode["F5"].InnerText.Split(new char[] { '/' });

                    for (int i = 0; i < nodeTexts.Length; i++)
                        table.Rows.Add(nodeTexts[i], keys[i]);
                }
            }

            return table;
        }
        #endregion

        /// <summary>
        /// F3 holds a percentage, so "6" gives 0.06. An unknown code gives 0 rather than an error.
        /// </summary>
        public static decimal GetSL(string code)
        {
            XmlNode sLNode = YGZPMDoc.DocumentElement.SelectSingleNode("Row[F1='" + code + "']/F3");

            if (sLNode == null)
                return 0;

            return decimal.Parse(sLNode.InnerText) / 100;
        }

        /// <summary>
        /// Same lookup as GetSL, but reads F4.
        /// </summary>
        public static decimal GetZSL(string code)
        {
            XmlNode zSLNode = YGZPMDoc.DocumentElement.SelectSingleNode("Row[F1='" + code + "']/F4");

            if (zSLNode == null)
                return 0;

            return decimal.Parse(zSLNode.InnerText) / 100;
        }

        /// <summary>
        /// Converts each sheet of the workbook into an XML file named after the sheet. With HDR=NO,
        /// Jet names the columns F1, F2 and so on; IMEX=1 reads mixed columns as text.
        /// </summary>
        private static void LoadExcel()
        {
            string path = @"D:\我的文档\需求\营改增品目倒插核定需求20160414.xls";

            string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\";Persist Security Info=False;";
            System.Data.OleDb.OleDbConnection myConn = new System.Data.OleDb.OleDbConnection(connStr);
            myConn.Open();
            DataSet ds = new DataSet();
            try
            {
                System.Data.DataTable tables = myConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);

                string sheetName = string.Empty;

                foreach (DataRow myTable in tables.Rows)
                {
                    string realTableName = myTable["TABLE_NAME"] as string;

                    // Skips sheets whose schema name contains "_" or "页面".
                    if (realTableName.IndexOf("_") >= 0 || realTableName.IndexOf("页面") >= 0)
                        continue;

                    // Only the output name is cleaned, turning "Sheet1$" into "Sheet1"; the query
                    // below still uses the raw schema name.
                    realTableName = realTableName.Replace("$", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty).Replace("'", string.Empty);

                    System.Data.OleDb.OleDbDataAdapter myDataAp = new System.Data.OleDb.OleDbDataAdapter();
                    myDataAp.SelectCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM [" + myTable["TABLE_NAME"] + "]", myConn);
                    myDataAp.Fill(ds, realTableName);

                    // Later sheets still load after this Close, because DataAdapter.Fill opens a
                    // closed connection and closes it again.
                    myConn.Close();

                    XmlDocument doc = new XmlDocument();
                    // The declaration names the system default code page, and Save writes the file
                    // in that encoding.
                    XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.Default.BodyName, null);
                    doc.AppendChild(xmldecl);

                    string rootName = realTableName;

                    XmlElement root = doc.CreateElement(rootName);

                    doc.AppendChild(root);

                    foreach (DataRow row in ds.Tables[realTableName].Rows)
                    {
                        // Rows with an empty first cell are skipped, so blank spreadsheet lines
                        // produce no Row element.
                        if (row[0] == DBNull.Value || row[0] == null)
                            continue;

                        XmlElement node = doc.CreateElement("Row");

                        root.AppendChild(node);

                        foreach (DataColumn column in ds.Tables[realTableName].Columns)
                        {
                            XmlElement leafNode = doc.CreateElement(column.ColumnName);
                            // Empty cells are DBNull, which becomes an empty string here.
                            leafNode.InnerText = row[column.ColumnName].ToString();
                            node.AppendChild(leafNode);
                        }
                    }

                    doc.Save(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, rootName + ".xml"));
                }
            }
            catch (Exception e1)
            {
                // Errors only go to debug output; files saved for earlier sheets stay on disk.
                Debug.WriteLine(e1.ToString());
            }
            finally
            {
                myConn.Close();
            }
        }

        /// <summary>
        /// This entry point only runs the spreadsheet conversion.
        /// </summary>
        [STAThread]
        static void Main()
        {
            LoadExcel();
        }

        public void LoadAccountData()
        {
            // Files whose names match this pattern are sorted by name, and the last one is loaded.
            // If none match, ygzhdpmDoc and YBNSR are left unchanged.
            string[] filePathes = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_DJ_YGZDCHDNSRPM_*.xml");

            if (filePathes.Length > 0)
            {
                Array.Sort(filePathes);
                ygzhdpmDoc = new XmlDocument();
                ygzhdpmDoc.Load(filePathes[filePathes.Length - 1]);
                // Throws if the document has no ZZSNSRLX element; any value other than "01" sets
                // YBNSR to false.
                YBNSR = ygzhdpmDoc.DocumentElement.SelectSingleNode("ZZSNSRLX").InnerText == "01";
            }
        }

        public void LoadYYSPM(System.Data.DataTable dataTable)
        {
            // Requires LoadAccountData to have loaded a file. Only rows with ZSXMDM '02' are
            // taken.
            foreach (XmlNode yyshdpmNode in ygzhdpmDoc.DocumentElement.SelectNodes("Row[ZSXMDM='02']"))
            {
                // Only period codes "20" and "30" are kept; they map to "月" and "季" below.
                if (yyshdpmNode["NSQXDM"].InnerText != "20" && yyshdpmNode["NSQXDM"].InnerText != "30")
                    continue;

                // Dates are compared as strings, so "20160331" is skipped and "20160501" is kept.
                // A missing HDZZRQ, or one shorter than 8 characters, is always kept.
                if (yyshdpmNode["HDZZRQ"] != null && yyshdpmNode["HDZZRQ"].InnerText.Length >= 8 && string.Compare(yyshdpmNode["HDZZRQ"].InnerText, "20160430") < 0)
                    continue;

                // The target table must already have the ZSXM, ZSPMMC, ZSPM, NSQX, JSFS and SL
                // columns.
                DataRow theRow = dataTable.NewRow();
                theRow["ZSXM"] = "营业税";
                theRow["ZSPMMC"] = yyshdpmNode["PMMC"].InnerText;
                theRow["ZSPM"] = yyshdpmNode["ZSPMDM"].InnerText;
                theRow["NSQX"] = yyshdpmNode["NSQXDM"].InnerText == "20" ? "月" : "季";
                theRow["JSFS"] = "--";
                theRow["SL"] = decimal.Parse(yyshdpmNode["SL"].InnerText);
                dataTable.Rows.Add(theRow);
            }
        }

        /// <summary>
        /// A YBNSR taxpayer gets "季" when listed in JBYBNSRDoc and "月" otherwise. Everyone else
        /// gets "季".
        /// </summary>
        public string GetNSQX()
        {
            if (YBNSR)
                if (IsJBYBNSR(NsrBasicInfor.Nsrsbh))
                    return "季";
                else
                    return "月";

            return "季";
        }

        public void LoadYGZPM(System.Data.DataTable dataTable, object zenmetorData)
        {
            // First adds read-only rows for account items with ZSXMDM '01', then editable rows
            // from saved FB152 data, in that order.
            foreach (XmlNode ygzhdpmNode in ygzhdpmDoc.DocumentElement.SelectNodes("Row[ZSXMDM='01']"))
            {
                // Compared as strings against "201605", so "20160430" is skipped while "20160501"
                // and later are kept.
                if (ygzhdpmNode["HDZZRQ"] != null && ygzhdpmNode["HDZZRQ"].InnerText.Length >= 7 && string.Compare(ygzhdpmNode["HDZZRQ"].InnerText, "201605") < 0)
                    continue;
                // Codes starting with "6" are dropped before the catalogue check.
                if (ygzhdpmNode["ZSPMDM"].InnerText.StartsWith("6"))
                    continue;
                //以上品目在适用范围品目表中不存在
                if (DataTableYGZPM.Select("PMDM='" + ygzhdpmNode["ZSPMDM"].InnerText + "'").Length == 0)
                    continue;

                DataRow theRow = dataTable.NewRow();
                theRow["ZSXM"] = "增值税";
                theRow["ZSPMMC"] = ygzhdpmNode["PMMC"].InnerText;
                theRow["ZSPM"] = ygzhdpmNode["ZSPMDM"].InnerText;
                theRow["NSQX"] = GetNSQX();
                theRow["JSFS"] = "--";
                theRow["JYZSFS"] = "--";
                theRow["SL"] = decimal.Parse(ygzhdpmNode["SL"].InnerText);
                // Account-derived rows are marked read-only; saved rows added below get false.
                theRow["READONLY"] = true;
                dataTable.Rows.Add(theRow);
            }

            // Any other type of zenmetorData, including null, adds no saved rows.
            if (zenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB152)
            {
                foreach (FB152Row row in (zenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB152).DataRows)
                {
                    // Saved rows with XFBZ "01" are left out.
                    if (row.XFBZ == "01")
                        continue;
                    DataRow theRow = dataTable.NewRow();
                    theRow["ZSXM"] = "增值税";
                    // A saved row whose ZSPM is absent from the catalogue keeps its bare code as
                    // the display name.
                    DataRow[] pmRows = DataTableYGZPM.Select("PMDM='" + row.ZSPM + "'");
                    theRow["ZSPMMC"] = pmRows.Length > 0 ? pmRows[0]["PMMC"] as string : row.ZSPM;
                    theRow["ZSPM"] = row.ZSPM;
                    theRow["NSQX"] = GetNSQX();
                    // Codes other than "01" and "02", including empty, show as "--".
                    theRow["JSFS"] = row.JSFS == "01" ? CommonMethod : row.JSFS == "02" ? SimpleMethod : "--";
                    // An empty JYZSXM shows as "--"; a null one would throw here.
                    theRow["JYZSFS"] = row.JYZSXM.Length == 0 ? "--" : row.JYZSXM;
                    // SL is stored as a string on the saved row and must parse as a decimal.
                    theRow["SL"] = decimal.Parse(row.SL);
                    theRow["READONLY"] = false;
                    dataTable.Rows.Add(theRow);
                }
            }
        }
    }
}
