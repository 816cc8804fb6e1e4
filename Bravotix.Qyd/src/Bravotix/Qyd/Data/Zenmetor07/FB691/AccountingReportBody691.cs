/*
 * These classes are XML serialization contracts for a report body that holds a balance sheet and
 * an income statement. A serializer walks them from AccountingReportBody691 through
 * BalanceSheet691 down to one head object and one row object. Element names come from the
 * attribute strings where given and from the field names otherwise. Every element is unqualified,
 * and every value is plain text, so no number or date format is checked.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB691
{
    //◎资产负债表行次的数据
    public class BalanceSheetRow691
    {
        /// <summary>
        /// Elements A1 to A5 are renamed to readable members, and the XmlElement name keeps the
        /// wire tag. Renaming a member never changes the XML, but changing the tag string does.
        /// </summary>
        [XmlElement("A1", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssetLine1;

        /// <summary>
        /// AssetLine2 is read and written only as the A2 element. Code that builds XML by hand or
        /// queries it must use A2, not the member name.
        /// </summary>
        [XmlElement("A2", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssetLine2;

        [XmlElement("A3", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssetLine3;

        [XmlElement("A4", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssetLine4;

        /// <summary>
        /// When written, fields appear in declaration order. A1 to A5 therefore come before A6, and
        /// moving a declaration changes the element order in the output.
        /// </summary>
        [XmlElement("A5", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AssetLine5;

        /// <summary>
        /// From A6 on, the element name comes from the member name, so renaming one of these fields
        /// changes the tag that is written and read.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A6;

        /// <summary>
        /// A null string field is left out of the written XML. On reading, a missing A7 leaves the
        /// field null, while an empty A7 element gives an empty string.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A7;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A8;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A9;

        /// <summary>
        /// A10 follows A9 because of its declaration position, not because of any numeric sort of
        /// the tag. Inserting a field between them would put its element between them too.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A10;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A11;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A12;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A13;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A14;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A15;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A16;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A17;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A18;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A19;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A20;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A21;

        /// <summary>
        /// A22 and the fields around it carry no explicit tag string, so renaming A22 to anything
        /// else would write and expect a different element name.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A22;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A23;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A24;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A25;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A26;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A27;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A28;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A29;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A30;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A31;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A32;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A33;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A34;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A35;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A36;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A37;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A38;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A39;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A40;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A41;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A42;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A43;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A44;

        /// <summary>
        /// A45 is the last A field. Any B element is written after it because all B fields are
        /// declared later.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A45;

        /// <summary>
        /// Liability rows follow the same split as assets. B1 to B3 carry an explicit tag, and B4
        /// onward take the field name as the tag.
        /// </summary>
        [XmlElement("B1", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LiabilityLine1;

        /// <summary>
        /// LiabilityLine2 maps to B2. As with the A group, the tag string is what a reader matches,
        /// so only that string must stay fixed.
        /// </summary>
        [XmlElement("B2", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LiabilityLine2;

        [XmlElement("B3", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LiabilityLine3;

        /// <summary>
        /// B4 is the first B field whose tag comes from its name. Renaming it breaks round trips
        /// with documents that already use B4.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B4;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B5;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B6;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B7;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B8;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B9;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B10;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B11;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B12;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B13;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B14;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B15;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B16;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B17;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B18;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B19;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B20;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B21;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B22;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B23;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B24;

        /// <summary>
        /// Like every other field here, B25 holds its value as text, and serialization neither
        /// parses nor formats it.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B25;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B26;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B27;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B28;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B29;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B30;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B31;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B32;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B33;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B34;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B35;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B36;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B37;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B38;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B39;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B40;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B41;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B42;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B43;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B44;

        /// <summary>
        /// B45 closes the row. No count of fields is enforced, so an element with a name outside A1
        /// to A45 or B1 to B45 has no field to land in.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B45;
    }

    /// <summary>
    /// Head of the balance sheet. Each field maps to its element tag, and all of them are
    /// unqualified, so no namespace prefix is written on them.
    /// </summary>
    public class BalanceSheetHead691
    {
        /// <summary>
        /// FilingCode is written as FBDM. The head fields are written in the order declared here,
        /// so FBDM is the first child of the head element.
        /// </summary>
        [XmlElement("FBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FilingCode;

        [XmlElement("NSRNM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerName;

        /// <summary>
        /// TaxpayerId is a plain string. Length and character rules are neither checked nor trimmed
        /// during serialization.
        /// </summary>
        [XmlElement("NSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerId;

        [XmlElement("BZDW", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReportingUnit;

        [XmlElement("ZGBM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SupervisorCode;

        /// <summary>
        /// PeriodDate is text, not a DateTime, so it is written exactly as set, and any date layout
        /// is up to the caller.
        /// </summary>
        [XmlElement("SSRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PeriodDate;
    }

    /// <summary>
    /// BalanceSheet691 has no XmlRoot attribute. Inside AccountingReportBody691 its element name is
    /// ZCFZB, taken from the parent field's attribute and not from the class name.
    /// </summary>
    public class BalanceSheet691
    {
        /// <summary>
        /// A single head and a single row object. This form holds every balance sheet line as a
        /// named field of one row, unlike the other forms, which repeat a row element.
        /// </summary>
        [XmlElement("ZcfzbHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BalanceSheetHead691 BalanceSheetHead;
        /// <summary>
        /// BalanceSheetRows is one object, not an array, so at most one ZcfzbRow element is
        /// written. If it is null, that element is omitted.
        /// </summary>
        [XmlElement("ZcfzbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BalanceSheetRow691 BalanceSheetRows;
    }

    /// <summary>
    /// If this class is serialized directly, the root element is named after the class, because it
    /// has no XmlRoot attribute. As a child, the element name comes from whatever field holds it.
    /// </summary>
    public class AccountingReportBody691
    {
        /// <summary>
        /// The income statement reuses KjbbBodyLRB under the SYB tag. Its layout is defined by that
        /// type, not here.
        /// </summary>
        [XmlElement("ZCFZB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BalanceSheet691 BalanceSheet;
        /// <summary>
        /// IncomeStatement is written after BalanceSheet because of declaration order. If it is
        /// null, no SYB element is written at all.
        /// </summary>
        [XmlElement("SYB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KjbbBodyLRB IncomeStatement;
    }
}
