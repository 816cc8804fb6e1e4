/*
 * Defines the full FB611 report document along with its save and load entry points.
 * AccountingReport2 is the root, written as Kjbb with Head, Body and CASign children. Serial runs
 * XmlSerializer over it into a gb2312 file, and DeSerial loads one through a shared helper. The
 * nested types shape each part: a head of twelve strings, and a body holding a balance sheet with
 * 63 A and 63 B cells and an income statement with 29 of each. Field names serve as element names
 * except where XmlElement gives another name.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.FB611
{
    /// <summary>
    /// KjbbHead, ReportBody and the other nested types are declared in this namespace. C# finds
    /// them before any same-named types brought in by the using directives, so this root writes
    /// this namespace's layout.
    /// </summary>
    [XmlRoot("Kjbb", Namespace = "", IsNullable = false)]
    public class AccountingReport2
    {
        public KjbbHead Head;
        public ReportBody Body;
        public CASign CASign;

        /// <summary>
        /// Writes this object to the named file. The serializer is built from GetType(), so the
        /// layout comes from the runtime type of the instance. Exceptions from opening, encoding or
        /// serializing are not caught and reach the caller.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                // Passing false means an existing file is overwritten rather than appended to. The
                // text is encoded as gb2312 rather than StreamWriter's UTF-8 default, so anything
                // reading the file has to decode it as gb2312.
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Registering an empty prefix for the empty namespace stops the serializer from
                // declaring its default xsi and xsd namespaces on the root element.
                namespaces.Add("", "");
                serializer.Serialize(writer, this, namespaces);
            }
            finally
            {
                // Closing flushes buffered text and releases the file even when Serialize throws.
                // If the StreamWriter constructor failed, writer is still null and there is
                // nothing to close.
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Hands the file and this type to StaticLib.DeSerialize and converts the result with as. A
        /// result that is null or not an AccountingReport2 leaves dataobject null instead of
        /// throwing at the cast. Any error raised inside the helper is not caught here.
        /// </summary>
        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }
    }

    /// <summary>
    /// These twelve field names are the element names, in the same order as the attributed FB601
    /// head, so both types write the same head layout.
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
    /// Income-statement row with A1 to A29, then B1 to B29, each written under its field name in
    /// declaration order. Example: setting only B2 to "5" writes
    /// &lt;SybRow&gt;&lt;B2&gt;5&lt;/B2&gt;&lt;/SybRow&gt;, since null cells are skipped.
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
    }

    /// <summary>
    /// Same element names as BalanceSheetHeader apart from the last field, SSNY here and SSRQ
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
    /// LrbHead and LrbRow are written as SybHead and SybRow. Input that uses other names leaves
    /// them null.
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
    /// Balance-sheet row with A1 to A63, then B1 to B63. Adding, removing or reordering cells
    /// changes the elements written and which input elements are recognised.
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
    /// Shares its name with the FB601 type but holds this namespace's BalanceSheetHeader and
    /// BalanceSheetRow, one of each.
    /// </summary>
    [XmlType(Namespace = "")]
    public class KjbbBodyZCFZB
    {
        [XmlElement("ZcfzbHead")]
        public BalanceSheetHeader ZcfzbHead;
        [XmlElement("ZcfzbRow")]
        public BalanceSheetRow ZcfzbRow;
    }

    /// <summary>
    /// The LRB field is written as SYB, and the ZCFZB attribute repeats the field name. A null part
    /// is omitted from the output.
    /// </summary>
    [XmlType(Namespace = "")]
    public class ReportBody
    {
        [XmlElement("ZCFZB")]
        public KjbbBodyZCFZB ZCFZB;
        [XmlElement("SYB")]
        public IncomeStatement LRB;
    }
}
