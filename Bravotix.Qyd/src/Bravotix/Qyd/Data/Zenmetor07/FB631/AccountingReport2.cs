/*
 * Defines the FB631 report document and the methods that save it to and load it from an XML file.
 * AccountingReport2 is the Kjbb root with Head, Body and CASign children. Serial writes it with
 * XmlSerializer in gb2312, and DeSerial reads it through a shared helper and casts the result.
 * This namespace has the widest balance-sheet row of the four report layouts in this code, with 98
 * A and 98 B cells, while its income-statement row has 45 of each. All values are plain strings
 * with no parsing or validation.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.FB631
{
    /// <summary>
    /// Types named KjbbHead and ReportBody are declared in this namespace, so C# resolves Head and
    /// Body to them ahead of anything imported by the using directives. The root therefore writes
    /// the FB631 layout.
    /// </summary>
    [XmlRoot("Kjbb", Namespace = "", IsNullable = false)]
    public class AccountingReport2
    {
        public KjbbHead Head;
        public ReportBody Body;
        public CASign CASign;

        /// <summary>
        /// Saves the object to filename, overwriting any existing file. Nothing is caught, so I/O
        /// or serialization errors reach the caller after the finally block has closed the writer.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                // Opening the StreamWriter creates or truncates the file before any XML is
                // written. If Serialize then throws, the file is left with whatever was flushed,
                // possibly nothing. Text is encoded as gb2312.
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // An empty prefix bound to the empty namespace suppresses the xsi and xsd
                // declarations that XmlSerializer would otherwise add to the root.
                namespaces.Add("", "");
                serializer.Serialize(writer, this, namespaces);
            }
            finally
            {
                // The null check covers the case where the StreamWriter constructor threw before
                // writer was assigned.
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Delegates the reading to StaticLib.DeSerialize and applies an as conversion. If the
        /// helper returns null or an object of another type, dataobject ends up null instead of an
        /// exception being thrown.
        /// </summary>
        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }
    }

    /// <summary>
    /// Twelve head strings written under their field names in this order, which is the same head
    /// layout FB601 produces through its XmlElement names.
    /// </summary>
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
    /// Income-statement row with A1 to A45, then B1 to B45. Each cell is written under its own
    /// field name in declaration order, and a null cell produces no element. Example: A1 = "10" and
    /// B45 = "20" with all else null writes
    /// &lt;SybRow&gt;&lt;A1&gt;10&lt;/A1&gt;&lt;B45&gt;20&lt;/B45&gt;&lt;/SybRow&gt;.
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
        /// <summary>
        /// The B cells begin here, 45 of them to match the A cells.
        /// </summary>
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
    }

    /// <summary>
    /// Same element names as BalanceSheetHeader apart from the final field, SSNY here and SSRQ
    /// there.
    /// </summary>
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

    /// <summary>
    /// The Lrb-named fields are written and read as SybHead and SybRow. Input using other element
    /// names leaves them null.
    /// </summary>
    [XmlType(Namespace = "")]
    public class IncomeStatement
    {
        [XmlElement("SybHead")]
        public IncomeStatementHeader LrbHead;
        [XmlElement("SybRow")]
        public IncomeStatementRow LrbRow;
    }

    /// <summary>
    /// Balance-sheet row with A1 to A98, then B1 to B98. These field names are the element names,
    /// so renaming or reordering a cell changes the document and makes existing files' cells
    /// unrecognised on reading.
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
        public string A57;
        public string A58;
        public string A59;
        public string A60;
        public string A61;
        public string A62;
        public string A63;
        public string A64;
        public string A65;
        public string A66;
        public string A67;
        public string A68;
        public string A69;
        public string A70;
        public string A71;
        public string A72;
        public string A73;
        public string A74;
        public string A75;
        public string A76;
        public string A77;
        public string A78;
        public string A79;
        public string A80;
        public string A81;
        public string A82;
        public string A83;
        public string A84;
        public string A85;
        public string A86;
        public string A87;
        public string A88;
        public string A89;
        public string A90;
        public string A91;
        public string A92;
        public string A93;
        public string A94;
        public string A95;
        public string A96;
        public string A97;
        public string A98;
        /// <summary>
        /// The B cells start here and run to B98, the same count as the A cells.
        /// </summary>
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
        public string B57;
        public string B58;
        public string B59;
        public string B60;
        public string B61;
        public string B62;
        public string B63;
        public string B64;
        public string B65;
        public string B66;
        public string B67;
        public string B68;
        public string B69;
        public string B70;
        public string B71;
        public string B72;
        public string B73;
        public string B74;
        public string B75;
        public string B76;
        public string B77;
        public string B78;
        public string B79;
        public string B80;
        public string B81;
        public string B82;
        public string B83;
        public string B84;
        public string B85;
        public string B86;
        public string B87;
        public string B88;
        public string B89;
        public string B90;
        public string B91;
        public string B92;
        public string B93;
        public string B94;
        public string B95;
        public string B96;
        public string B97;
        public string B98;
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
    /// Holds one head and one row, written as ZcfzbHead and ZcfzbRow. Either one is omitted when
    /// null.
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
    /// The ZCFZB field is written as ZCFZB and the LRB field as SYB, giving the same body element
    /// names as the other report layouts in this code.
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
