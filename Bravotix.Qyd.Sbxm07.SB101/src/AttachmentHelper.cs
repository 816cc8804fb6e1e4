/*
 * Builds code and label lists for the attachments present on an SB101 object, and derives the
 * expected attachment file names from a code, a period and an identifier. It also checks that an
 * XML file's TAXPAYER entries carry a given identifier, and totals amount attributes over an
 * attachment file's records into a TypeFjmx. The file-name methods are pure string builders.
 * CheckTaxPayer and LoadAttachment both skip leading text lines before parsing the rest of the
 * file as XML.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    public class AttachmentHelper
    {
        /// <summary>
        /// Appends one entry to both Sbbdm and Sbbmc for each non-null member, so the two strings
        /// grow in step and the nth code lines up with the nth label. Every entry begins with a
        /// comma, so a target that starts empty ends up with a leading comma. The order of the
        /// checks fixes the order of the entries.
        /// </summary>
        public static void LoadFJAbstract(Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 sb101, SbxmAbstract sbxmAbstract)
        {
            if (sb101.FJ != null)
            {
                if (sb101.FJ.PB002 != null)
                {
                    // Each JB member appends its own code but reuses the label of its base code.
                    sbxmAbstract.Sbbdm += ",PB002";
                    sbxmAbstract.Sbbmc += ",运输业发票抵扣联清单";
                }
                if (sb101.FJ.PB002JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB002JB";
                    sbxmAbstract.Sbbmc += ",运输业发票抵扣联清单";
                }
                if (sb101.FJ.PB004 != null)
                {
                    sbxmAbstract.Sbbdm += ",PB004";
                    sbxmAbstract.Sbbmc += ",海关完税凭证抵扣清单";
                }
                if (sb101.FJ.PB004JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB004JB";
                    sbxmAbstract.Sbbmc += ",海关完税凭证抵扣清单";
                }
                if (sb101.FJ.PB007 != null)
                {
                    sbxmAbstract.Sbbdm += ",PB007";
                    sbxmAbstract.Sbbmc += ",机动车辆销售统一发票清单";
                }
                if (sb101.FJ.PB007JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB007JB";
                    sbxmAbstract.Sbbmc += ",机动车辆销售统一发票清单";
                }
                if (sb101.FJ.PB008 != null)
                {
                    sbxmAbstract.Sbbdm += ",PB008";
                    sbxmAbstract.Sbbmc += ",机动车销售统一发票领用存月报表";
                }
                if (sb101.FJ.PB008JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB008JB";
                    sbxmAbstract.Sbbmc += ",机动车销售统一发票领用存月报表";
                }
                if (sb101.FJ.PB009 != null)
                {
                    sbxmAbstract.Sbbdm += ",PB009";
                    sbxmAbstract.Sbbmc += ",机动车销售存根联清单";
                }
                if (sb101.FJ.PB009JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB009JB";
                    sbxmAbstract.Sbbmc += ",机动车销售存根联清单";
                }
                if (sb101.FJ.PB010 != null)
                {
                    sbxmAbstract.Sbbdm += ",PB010";
                    sbxmAbstract.Sbbmc += ",车辆识别代码清单";
                }
                if (sb101.FJ.PB010JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB010JB";
                    sbxmAbstract.Sbbmc += ",车辆识别代码清单";
                }
                if (sb101.FJ.PB014 != null)
                {
                    sbxmAbstract.Sbbdm += ",PB014";
                    sbxmAbstract.Sbbmc += ",外高桥保税区区内贸易表";
                }
                if (sb101.FJ.PB014JB != null)
                {
                    sbxmAbstract.Sbbdm += ",PB014JB";
                    sbxmAbstract.Sbbmc += ",外高桥保税区区内贸易表";
                }
            }
            // QDMX members are arrays: a null or empty array adds nothing. Their codes are written
            // with a QD prefix even though the members are named PB.
            if (sb101.QDMX != null)
            {
                if (sb101.QDMX.PB012 != null && sb101.QDMX.PB012.Length > 0)
                {
                    sbxmAbstract.Sbbdm += ",QD012";
                    sbxmAbstract.Sbbmc += ",农产品普通发票抵扣清单";
                }
                if (sb101.QDMX.PB012JB != null && sb101.QDMX.PB012JB.Length > 0)
                {
                    sbxmAbstract.Sbbdm += ",QD012JB";
                    sbxmAbstract.Sbbmc += ",农产品普通发票抵扣清单";
                }
                if (sb101.QDMX.PB013 != null && sb101.QDMX.PB013.Length > 0)
                {
                    sbxmAbstract.Sbbdm += ",QD013";
                    sbxmAbstract.Sbbmc += ",农产品收购凭证抵扣清单";
                }
                if (sb101.QDMX.PB013JB != null && sb101.QDMX.PB013JB.Length > 0)
                {
                    sbxmAbstract.Sbbdm += ",QD013JB";
                    sbxmAbstract.Sbbmc += ",农产品收购凭证抵扣清单";
                }
            }
        }

        /// <summary>
        /// The period becomes six digits, year then zero-padded month, shared by every name. PB007
        /// yields three names and PB014 yields one name with the identifier before the period. Any
        /// other code, including null, falls to the default pair, which differs only in the _JK or
        /// _CRC suffix.
        /// </summary>
        public static string[] GetCheckList(string code, DateTime ssq,string nsrsbh)
        {
            string sq = ssq.ToString("yyyyMM");
            switch (code)
            {
                case "PB007":
                    return new String[]{ 
                                "JDCFPQD" + sq + "_" + nsrsbh + "_JK.XML",
							    "JDCFPLYC" + sq + "_" + nsrsbh + "_JK.XML",
                                "JDCFPCGL" + sq + "_" + nsrsbh + "_JK.XML"
                            };
                case "PB014":
                    return new String[]{
                                 "gqbssb_"+nsrsbh+"_"+sq+".XML"
                    };
                default:
                    return new String[]{ 
                                "YSFPDKL" + sq + "_" + nsrsbh + "_JK.XML" ,
							    "YSFPDKL" + sq + "_" + nsrsbh + "_CRC.XML"
                    };
            }
        }

        /// <summary>
        /// For every code the result equals the first entry that GetCheckList returns for the same
        /// arguments. PB007 and PB014 reach it through GetFile; other codes get the _JK name of the
        /// default pair.
        /// </summary>
        public static string GetKeyFile(string code, DateTime ssq, string nsrsbh)
        {
            string sq = ssq.ToString("yyyyMM");
            switch (code)
            {
                case "PB007":
                case "PB014":
                    return GetFile(code,ssq,nsrsbh);
                default:
                    return "YSFPDKL" + sq + "_" + nsrsbh + "_JK.XML";
            }
        }

        /// <summary>
        /// Codes other than the four listed, such as PB002, return an empty string, so callers must
        /// check for it before using the result as a path.
        /// </summary>
        public static string GetFile(string code, DateTime ssq, string nsrsbh)
        {
            string sq = ssq.ToString("yyyyMM");
            switch (code)
            {
                case "PB007":
                    return "JDCFPQD" + sq + "_" + nsrsbh + "_JK.XML";
                case "PB008":
                    return "JDCFPLYC" + sq + "_" + nsrsbh + "_JK.XML";
                case "PB009":
                    return "JDCFPCGL" + sq + "_" + nsrsbh + "_JK.XML";
                case "PB014":
                    return "gqbssb_"+nsrsbh+"_"+sq+".XML";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns false at the first TAXPAYER node whose SWSBH attribute differs from taxPayerID,
        /// using an exact, case-sensitive comparison. A document with no such nodes returns true.
        /// </summary>
        public static bool CheckTaxPayer(string fileName, string taxPayerID)
        {
            StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
            string head;
            string records;
            string content;

            try
            {
                head = sr.ReadLine();
                records = sr.ReadLine();
                // The XML is expected after the first two lines. If nothing follows them, the
                // second line is parsed instead, and failing that the first. A single-line file is
                // therefore read from its only line.
                content = sr.ReadToEnd();
                if (content == null || content == "") content = records;
                if (content == null || content == "") content = head;


            }
            finally
            {
                sr.Close();
            }
            XmlDocument xdoc = new XmlDocument();
            // Clearing the resolver stops the document from fetching external resources such as
            // DTDs while it loads.
            xdoc.XmlResolver = null;
            xdoc.LoadXml(content);
            XmlNodeList inputXML = xdoc.SelectNodes("SCHEMA/TAXPAYER");
            foreach (XmlNode xnode in inputXML)
            {
                // A TAXPAYER node without an SWSBH attribute yields a null lookup here, and
                // reading InnerText then throws instead of returning false.
                if (taxPayerID != xnode.Attributes["SWSBH"].InnerText)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Names the per-record attribute summed into JE. An empty string tells LoadAttachment to
        /// skip that total. PB004 has no JE attribute here, and PB007 has none in
        /// GetSEAttributeName.
        /// </summary>
        private static string GetJEAttributeName( string code)
        {
            switch (code)
            {
                case "PB001": //主表
                    return "JE";
                case "PB002": //运输发票抵扣清单
                    return "YXDKYFJE";
                case "PB003": //废旧物资发票抵扣清单
                    return "FPJE";
                case "PB005": //农产品发票抵扣清单
                    return "FPJE";
                case "PB007": //机动车辆销售统一发票抵扣清单
                    return "KPJE";
                default:
                    return string.Empty;
            }
        }

        private static string GetSEAttributeName( string code)
        {
            switch (code)
            {
                case "PB001": //主表
                    return "SE";
                case "PB002": //运输发票抵扣清单
                    return "JXSE";
                case "PB003": //废旧物资发票抵扣清单
                    return "JSDKSE";
                case "PB004": //海关完税凭证抵扣清单
                    return "SE";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// XPath is case-sensitive, so PB007 records must be lowercase record elements, while every
        /// other code expects Record.
        /// </summary>
        private static string GetRecordPath(string code)
        {
            switch (code)
            {
                case "PB007": //机动车辆销售统一发票抵扣清单
                    return "SCHEMA/TAXPAYER/Records/record";
                default:
                    return "SCHEMA/TAXPAYER/Records/Record";
            }
        }

        /// <summary>
        /// Skips the leading text, parses the remainder as XML and walks every record node found by
        /// GetRecordPath. It sums the JE and SE attributes named for the code and counts the nodes.
        /// For example, two records whose JE values convert to 10.50 and 2.25 give JE "12.75" and
        /// FS "2". SE stays "0" when the code has no SE attribute.
        /// </summary>
        public static void LoadAttachment(string code, string fileName, TypeFjmx attachment)
        {
            string xpath = GetRecordPath(code);
            string aJE = GetJEAttributeName(code);
            string aSE = GetSEAttributeName(code);
            decimal JE = 0;
            decimal SE = 0;
            int FS = 0;
            StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
            string content ;

            try
            {
                sr.ReadLine();
                // PB002 files have one more line skipped before the XML than files for any other
                // code.
                if (code == "PB002") sr.ReadLine();
                content = sr.ReadToEnd();
            }
            finally 
            { 
                sr.Close(); 
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.LoadXml(content);
            XmlNodeList inputXML = xdoc.SelectNodes(xpath);
            foreach (XmlNode xnode in inputXML)
            {
                if (aJE.Length > 0)
                {
                    // A record missing the named attribute makes this lookup null and throws,
                    // leaving the attachment unchanged because the fields are only assigned after
                    // the loop.
                    string value = xnode.Attributes[aJE].InnerText;
                    decimal valueObj = Util.StaticLib.ToDecimal(value);
                    JE += valueObj;
                }
                if (aSE.Length > 0)
                {
                    string value = xnode.Attributes[aSE].InnerText;
                    decimal valueObj = Util.StaticLib.ToDecimal(value);
                    SE += valueObj;
                }
                // The count covers every matched record, even for codes where both attribute names
                // are empty, such as PB008.
                FS++;
            }
            // The totals are stored as strings formatted with the current culture, so the decimal
            // separator depends on the running thread.
            attachment.JE = JE.ToString();
            attachment.SE = SE.ToString();
            attachment.FS = FS.ToString();
        }
    }
}
