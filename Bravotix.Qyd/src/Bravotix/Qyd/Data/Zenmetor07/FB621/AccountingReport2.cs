/*
 * Defines the FB621 report document with the same root and the same save and load methods as
 * FB611, but with smaller rows. AccountingReport2 serializes to a gb2312 file under a Kjbb root,
 * and DeSerial reads one back through a shared helper. The balance-sheet row holds 56 A and 56 B
 * cells, and the income-statement row holds 16 of each. Apart from the SybHead, SybRow and SYB
 * names, every element is named after its field.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.FB621
{
    /// <summary>
    /// The nested types declared in this namespace take precedence over same-named types from the
    /// using directives, so Head and Body use the FB621 shapes below.
    /// </summary>
    [XmlRoot("Kjbb", Namespace = "", IsNullable = false)]
    public class AccountingReport2
    {
        public KjbbHead Head;
        public ReportBody Body;
        public CASign CASign;

        /// <summary>
        /// Replaces any existing file at filename. The writer is always closed in the finally
        /// block, including when serialization throws. The empty namespace mapping keeps the xsi
        /// and xsd declarations off the root.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                // The gb2312 encoding sets the bytes on disk, so the file has to be decoded as
                // gb2312 when it is read.
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                serializer.Serialize(writer, this, namespaces);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// The as conversion turns any result that is not an AccountingReport2 into null rather
        /// than throwing. Failures inside StaticLib.DeSerialize are not handled here.
        /// </summary>
        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }
    }

    [XmlType(Namespace = "")]
    public class KjbbHead
    {
        public string NSRSBH;
        public string NSRMC;
        public string SBBDM;
        public string SBBMC;
        public string SBBLX;
        public string SBNY;
        public string SSQS;
        public string SSQZ;
        public string SBRQ;
        public string ZSXMDM;
        public string ZSXMMC;
        public string SE;
    }

    /// <summary>
    /// Income-statement row with A1 to A16, then B1 to B16, each written under its field name in
    /// declaration order and left out when null.
    /// </summary>
    [XmlType(Namespace = "")]
    public class IncomeStatementRow
    {
        public string A1;
        public string A2;
        public string A3;
        public string A4;
        public string A5;
        public string A6;
        public string A7;
        public string A8;
        public string A9;
        public string A10;
        public string A11;
        public string A12;
        public string A13;
        public string A14;
        public string A15;
        public string A16;
        public string B1;
        public string B2;
        public string B3;
        public string B4;
        public string B5;
        public string B6;
        public string B7;
        public string B8;
        public string B9;
        public string B10;
        public string B11;
        public string B12;
        public string B13;
        public string B14;
        public string B15;
        public string B16;
    }

    [XmlType(Namespace = "")]
    public class IncomeStatementHeader
    {
        public string FBDM;
        public string NSRNM;
        public string NSRSBH;
        public string BZDW;
        public string ZGBM;
        public string SSNY;
    }

    [XmlType(Namespace = "")]
    public class IncomeStatement
    {
        [XmlElement("SybHead")]
        public IncomeStatementHeader LrbHead;
        [XmlElement("SybRow")]
        public IncomeStatementRow LrbRow;
    }

    /// <summary>
    /// Balance-sheet row with A1 to A56, then B1 to B56. A cell missing from the input stays null
    /// after reading.
    /// </summary>
    [XmlType(Namespace = "")]
    public class BalanceSheetRow
    {
        public string A1;
        public string A2;
        public string A3;
        public string A4;
        public string A5;
        public string A6;
        public string A7;
        public string A8;
        public string A9;
        public string A10;
        public string A11;
        public string A12;
        public string A13;
        public string A14;
        public string A15;
        public string A16;
        public string A17;
        public string A18;
        public string A19;
        public string A20;
        public string A21;
        public string A22;
        public string A23;
        public string A24;
        public string A25;
        public string A26;
        public string A27;
        public string A28;
        public string A29;
        public string A30;
        public string A31;
        public string A32;
        public string A33;
        public string A34;
        public string A35;
        public string A36;
        public string A37;
        public string A38;
        public string A39;
        public string A40;
        public string A41;
        public string A42;
        public string A43;
        public string A44;
        public string A45;
        public string A46;
        public string A47;
        public string A48;
        public string A49;
        public string A50;
        public string A51;
        public string A52;
        public string A53;
        public string A54;
        public string A55;
        public string A56;
        public string B1;
        public string B2;
        public string B3;
        public string B4;
        public string B5;
        public string B6;
        public string B7;
        public string B8;
        public string B9;
        public string B10;
        public string B11;
        public string B12;
        public string B13;
        public string B14;
        public string B15;
        public string B16;
        public string B17;
        public string B18;
        public string B19;
        public string B20;
        public string B21;
        public string B22;
        public string B23;
        public string B24;
        public string B25;
        public string B26;
        public string B27;
        public string B28;
        public string B29;
        public string B30;
        public string B31;
        public string B32;
        public string B33;
        public string B34;
        public string B35;
        public string B36;
        public string B37;
        public string B38;
        public string B39;
        public string B40;
        public string B41;
        public string B42;
        public string B43;
        public string B44;
        public string B45;
        public string B46;
        public string B47;
        public string B48;
        public string B49;
        public string B50;
        public string B51;
        public string B52;
        public string B53;
        public string B54;
        public string B55;
        public string B56;
    }

    [XmlType(Namespace = "")]
    public class BalanceSheetHeader
    {
        public string FBDM;
        public string NSRNM;
        public string NSRSBH;
        public string BZDW;
        public string ZGBM;
        public string SSRQ;
    }

    /// <summary>
    /// Holds one head and one row, written as ZcfzbHead and ZcfzbRow.
    /// </summary>
    [XmlType(Namespace = "")]
    public class BalanceSheet
    {
        [XmlElement("ZcfzbHead")]
        public BalanceSheetHeader ZcfzbHead;
        [XmlElement("ZcfzbRow")]
        public BalanceSheetRow ZcfzbRow;
    }

    /// <summary>
    /// The ZCFZB field is written as ZCFZB and the LRB field as SYB. A null part is skipped when
    /// writing.
    /// </summary>
    [XmlType(Namespace = "")]
    public class ReportBody
    {
        [XmlElement("ZCFZB")]
        public BalanceSheet ZCFZB;
        [XmlElement("SYB")]
        public IncomeStatement LRB;
    }
}
