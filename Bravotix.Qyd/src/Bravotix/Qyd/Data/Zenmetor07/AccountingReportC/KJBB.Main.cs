/*
 * Maps a complete accounting report rooted at `Kjbb`, with the same head, body, signature and
 * serialization methods as the other report layouts. It differs in the row sizes. The profit row
 * has `A1`–`A19` and `B1`–`B19`, and the balance row has `A1`–`A60` and `B1`–`B60`. `Serial`
 * writes a gb2312 file with no namespace declarations. `DeSerial` reads one back via
 * `StaticLib.DeSerialize`. Because the types live in their own namespace, this layout can sit
 * beside the others with the same class names.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.AccountingReportC
{
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Data.Zenmetor07;
    
    using System.IO;
    using System.Text;
    using System.Xml.Schema;
    using System.Xml.Serialization;

	/// <summary>
	/// The root element is `Kjbb` in no namespace. `IsNullable=false` means a null root is not
	/// written as a nil element.
	/// </summary>
	[XmlRootAttribute("Kjbb", Namespace="",IsNullable=false)]
	public class AccountingReport2
	{
		/// <summary>
		/// Written in this order, as `Head`, `Body` and `CASign`. Any of them left null is omitted
		/// from the file.
		/// </summary>
		public KjbbHead Head;
		public ReportBody Body;
        public CASign CASign;

        /// <summary>
        /// Each call overwrites the whole file. There is no return value; failures surface as
        /// exceptions from the serializer or the file system.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                // Characters that gb2312 cannot encode are replaced by the encoding's fallback
                // character instead of causing an error.
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlNamespace = new XmlSerializerNamespaces();
                // Registering an empty prefix for the empty namespace suppresses the serializer's
                // default `xsi` and `xsd` declarations.
                xmlNamespace.Add("", "");
                serializer.Serialize(writer, this, xmlNamespace);
            }
            finally
            {
                // This runs whether or not `Serialize` succeeded, so the file handle is released
                // and buffered text flushed. A null check covers a failed constructor.
                if (writer != null) writer.Close();
            }
        }

        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            // Yields null rather than throwing if the object read is not an `AccountingReport2` of
            // this namespace, so callers should check the `out` parameter.
            dataobject = StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }
	}

	/// <summary>
	/// Field names double as element names, written in declaration order. Any null field is dropped
	/// from the output.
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
	/// With 38 cells, each element is named after its field and emitted in declaration order, so
	/// every `A` cell precedes every `B` cell.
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
        /// <summary>
        /// `A19` sits after `A18` and before `B1`, so in the XML it is the last `A` element. This
        /// is the cell the other report layouts do not have.
        /// </summary>
        public string A19;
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
        /// <summary>
        /// `B19` closes the row. A file carrying `A19` and `B19` deserializes fully only into this
        /// layout.
        /// </summary>
        public string B19;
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
		/// Named `SybHead` in the XML despite the `LrbHead` field name.
		/// </summary>
		[XmlElementAttribute("SybHead")]
		public ProfitStatementHead LrbHead;

		[XmlElementAttribute("SybRow")]
		public ProfitStatementRow LrbRow;
	}

	/// <summary>
	/// The row holds 120 cells, `A1`–`A60` then `B1`–`B60`, each written under its field name.
	/// Cells left null are omitted rather than emitted as empty elements.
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
        /// <summary>
        /// `A38`–`A60` extend the balance row beyond the 37 cells used by the other report layouts.
        /// They are still written before any `B` cell.
        /// </summary>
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

		/// <summary>
		/// The `B` group starts only after `A60`. Order in the output follows this declaration
		/// order exactly.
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
        /// <summary>
        /// `B38`–`B60` mirror the extra `A` cells, so both groups keep the same count of 60.
        /// </summary>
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
		/// Written as `ZCFZB`. The `LRB` field below is written as `SYB`, the name used inside
		/// `ProfitStatement`.
		/// </summary>
		[XmlElementAttribute("ZCFZB")]
		public BalanceSheet ZCFZB;

		[XmlElementAttribute("SYB")]
		public ProfitStatement LRB;
	}
}
