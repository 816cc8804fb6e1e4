/*
 * Maps a complete accounting report rooted at a `Kjbb` element. The root holds a `Head`, a
 * `ReportBody` and a `CASign`. The body pairs a balance sheet (`ZCFZB`) with a profit statement
 * (`SYB`), each made of one head and one flat row of string cells. `Serial` writes the tree to a
 * gb2312 file without namespace declarations. `DeSerial` reads it back through
 * `StaticLib.DeSerialize`. All types here sit in their own namespace, so they do not clash with
 * identically named report types elsewhere.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.AccountingReportB
{
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Data.Zenmetor07;

    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

	/// <summary>
	/// The XML root is named `Kjbb` whatever the class is called, and it is placed in no namespace.
	/// </summary>
	[XmlRootAttribute("Kjbb", Namespace="",IsNullable=false)]
	public class AccountingReport2
	{
		/// <summary>
		/// Fields are written in declaration order: `Head` first, then `Body`, then `CASign`. A
		/// null field is simply left out.
		/// </summary>
		public KjbbHead Head;
		public ReportBody Body;
        public CASign CASign;

        /// <summary>
        /// The file is overwritten on each call, not appended to. Text is encoded as gb2312, so
        /// characters outside that code page come out as the encoding's fallback character.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlNamespace = new XmlSerializerNamespaces();
                // Mapping an empty prefix to an empty namespace keeps the default `xsi` and `xsd`
                // declarations off the root element.
                xmlNamespace.Add("", "");
                serializer.Serialize(writer, this, xmlNamespace);
            }
            finally
            {
                // Closing in `finally` flushes and releases the file even when serialization
                // throws. It is skipped only if the writer was never created.
                if (writer != null) writer.Close();
            }
        }

        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            // The `as` cast gives null rather than an exception when the deserialized object has
            // another type, so callers must test the `out` value.
            dataobject = StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }
	}

	/// <summary>
	/// These fields have no attributes, so their own names (`NSRSBH` … `SE`) become the element
	/// names, written in this order.
	/// </summary>
	[XmlTypeAttribute(Namespace="")]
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
	/// There are 36 cells, `A1`–`A18` followed by `B1`–`B18`, each emitted under its field name in
	/// declaration order. Adding a cell in the middle shifts the element order in the output.
	/// </summary>
	[XmlTypeAttribute(Namespace="")]
	public class ProfitStatementRow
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
	}

	[XmlTypeAttribute(Namespace="")]
	public class ProfitStatementHead
	{
		public string FBDM;
		public string NSRNM;
		public string NSRSBH;
		public string BZDW;
		public string ZGBM;
		public string SSNY;
	}

	[XmlTypeAttribute(Namespace="")]
	public class ProfitStatement
	{
		/// <summary>
		/// The element is named `SybHead`, not `LrbHead`; the attribute decides the name on read
		/// and write.
		/// </summary>
		[XmlElementAttribute("SybHead")]
		public ProfitStatementHead LrbHead;

		[XmlElementAttribute("SybRow")]
		public ProfitStatementRow LrbRow;
	}

	/// <summary>
	/// There are 74 cells, `A1`–`A37` followed by `B1`–`B37`. The blank line between the groups has
	/// no effect on the output.
	/// </summary>
	[XmlTypeAttribute(Namespace="")]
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
	}

	[XmlTypeAttribute(Namespace="")]
	public class BalanceSheetHead
	{
		public string FBDM;
		public string NSRNM;
		public string NSRSBH;
		public string BZDW;
		public string ZGBM;
		public string SSRQ;
	}

	[XmlTypeAttribute(Namespace="")]
	public class BalanceSheet
	{
		[XmlElementAttribute("ZcfzbHead")]
		public BalanceSheetHead ZcfzbHead;

		[XmlElementAttribute("ZcfzbRow")]
		public BalanceSheetRow ZcfzbRow;
	}

	[XmlTypeAttribute(Namespace="")]
	public class ReportBody
	{
		/// <summary>
		/// This is written as `ZCFZB`. The profit statement below is written as `SYB` even though
		/// the field is `LRB`.
		/// </summary>
		[XmlElementAttribute("ZCFZB")]
		public BalanceSheet ZCFZB;

		[XmlElementAttribute("SYB")]
		public ProfitStatement LRB;
	}
}
