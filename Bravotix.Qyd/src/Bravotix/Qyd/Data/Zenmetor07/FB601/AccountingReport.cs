/*
 * Declares the XML layout of a report's head and body for XmlSerializer and holds no logic of its
 * own. A ReportBody holds a balance-sheet part written as ZCFZB and an income-statement part
 * written as SYB. Each part is a head of identifying strings plus a single row of numbered A and B
 * cells. Most head fields carry XmlElement names, so their C# names differ from the elements
 * written, while row cells are written under their field names. Every value is a string, so
 * nothing is parsed or range-checked here, and a null field is omitted when writing.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB601
{
    /// <summary>
    /// Each XmlElement name fixes the element written, so renaming a C# field leaves the file
    /// format unchanged, but editing the quoted string changes it. The twelve element names, in
    /// this order, are the same as the plain field names of KjbbHead in the FB611, FB621 and FB631
    /// namespaces, so all four types write the same head layout.
    /// </summary>
    [XmlType(Namespace = "")]
    public class KjbbHead
    {
        [XmlElement("NSRSBH")]
        public string TaxpayerId;
        [XmlElement("NSRMC")]
        public string TaxpayerName;
        [XmlElement("SBBDM")]
        public string ReturnFormCode;
        [XmlElement("SBBMC")]
        public string ReturnFormName;
        [XmlElement("SBBLX")]
        public string ReturnFormType;
        [XmlElement("SBNY")]
        public string ReturnPeriodMonth;
        [XmlElement("SSQS")]
        public string TaxPeriodStart;
        [XmlElement("SSQZ")]
        public string TaxPeriodEnd;
        [XmlElement("SBRQ")]
        public string FilingDate;
        [XmlElement("ZSXMDM")]
        public string TaxItemCode;
        [XmlElement("ZSXMMC")]
        public string TaxItemName;
        [XmlElement("SE")]
        public string TaxAmount;
    }

    /// <summary>
    /// One income-statement row: A1 to A69, then B1 to B69. The fields have no attributes, so each
    /// field name is its element name, and elements come out in the order the fields are declared.
    /// Inserting, renaming or reordering a cell therefore changes the document. Example: a row with
    /// only A1 set to "100" writes &lt;SybRow&gt;&lt;A1&gt;100&lt;/A1&gt;&lt;/SybRow&gt;, because
    /// the other null cells are skipped. Reading a row that lacks a cell leaves that field null.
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
        /// <summary>
        /// The B cells start here and match the A cells above in count, 69 each, as the A and B
        /// sets do in every row type in these files.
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
    }

    /// <summary>
    /// Uses the same element names as the balance-sheet head except the last one, which is SSNY
    /// here and SSRQ there. TaxpayerName is written as NSRNM here but as NSRMC in KjbbHead, so a
    /// shared C# field name does not mean a shared element name.
    /// </summary>
    [XmlType(Namespace = "")]
    public class IncomeStatementHeader
    {
        [XmlElement("FBDM")]
        public string FormCode;
        [XmlElement("NSRNM")]
        public string TaxpayerName;
        [XmlElement("NSRSBH")]
        public string TaxpayerId;
        [XmlElement("BZDW")]
        public string UnitName;
        [XmlElement("ZGBM")]
        public string AuthorityCode;
        /// <summary>
        /// This field has no attribute, so its name is written as the element name and renaming it
        /// changes the XML.
        /// </summary>
        public string SSNY;
    }

    /// <summary>
    /// The fields are named LrbHead and LrbRow, but they are written and read as SybHead and
    /// SybRow. Reading matches only those element names, and XmlSerializer skips unknown elements
    /// by default, so input using other names leaves both fields null.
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
    /// One balance-sheet row: A1 to A103, then B1 to B103. Each cell is written as an element named
    /// after its field, in declaration order, and a null cell is omitted. No cell is related to any
    /// other by code here.
    /// </summary>
    [XmlType(Namespace = "")]
    public class KjbbBodyZCFZBZcfzbRow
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
        public string A99;
        public string A100;
        public string A101;
        public string A102;
        public string A103;
        /// <summary>
        /// The B cells begin here and run to B103, the same count as the A cells.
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
        public string B99;
        public string B100;
        public string B101;
        public string B102;
        public string B103;
    }

    /// <summary>
    /// Every XmlElement name here equals its field name, so the attributes change nothing in the
    /// output. They do keep the element names fixed if a field is renamed later.
    /// </summary>
    [XmlType(Namespace = "")]
    public class KjbbBodyZCFZBZcfzbHead
    {
        [XmlElement("FBDM")]
        public string FBDM;
        [XmlElement("NSRNM")]
        public string NSRNM;
        [XmlElement("NSRSBH")]
        public string NSRSBH;
        [XmlElement("BZDW")]
        public string BZDW;
        [XmlElement("ZGBM")]
        public string ZGBM;
        [XmlElement("SSRQ")]
        public string SSRQ;
    }

    /// <summary>
    /// Holds exactly one head and one row, not collections, under the elements ZcfzbHead and
    /// ZcfzbRow. A null head or row is left out of the output.
    /// </summary>
    [XmlType(Namespace = "")]
    public class KjbbBodyZCFZB
    {
        [XmlElement("ZcfzbHead")]
        public KjbbBodyZCFZBZcfzbHead ZcfzbHead;
        [XmlElement("ZcfzbRow")]
        public KjbbBodyZCFZBZcfzbRow ZcfzbRow;
    }

    /// <summary>
    /// The C# names BalanceSheet and IncomeStatement are written as ZCFZB and SYB. The ReportBody
    /// types in FB611, FB621 and FB631 use fields named ZCFZB and LRB but write the same two
    /// element names. Either part may be null, and then its element is not written.
    /// </summary>
    [XmlType(Namespace = "")]
    public class ReportBody
    {
        [XmlElement("ZCFZB")]
        public KjbbBodyZCFZB BalanceSheet;
        [XmlElement("SYB")]
        public IncomeStatement IncomeStatement;
    }
}
