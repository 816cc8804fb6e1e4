/*
 * Defines the shape of a quarterly filing document so that XmlSerializer can read or write it. The
 * root TaxReturn holds a Head with filing metadata, a Body with a balance sheet and an income
 * statement, and a CASign value. Each statement has its own header and a repeated row list, and
 * every figure is kept as a string. Element names come from the XmlElement attributes, so the C#
 * member names can change without changing the XML.
 */
namespace Declaration.BankQuarterly
{

    /// <summary>
    /// The root element is named Kjbb, so a document whose top element has any other name fails to
    /// deserialize into this type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Kjbb")]
    public class TaxReturn
    {
        /// <summary>
        /// Head, Body and CASign carry no attributes, so they map to child elements named exactly
        /// after the fields, and renaming a field changes the XML.
        /// </summary>
        public Head Head;

        public Body Body;

        /// <summary>
        /// If this element is absent from the XML, the field stays null.
        /// </summary>
        public Bravotix.Qyd.Data.CASign CASign;
    }

    public class Head
    {

        [System.Xml.Serialization.XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;

        [System.Xml.Serialization.XmlElementAttribute("NSRMC")]
        public string TaxpayerName;

        [System.Xml.Serialization.XmlElementAttribute("SBBDM")]
        public string FormCode;

        [System.Xml.Serialization.XmlElementAttribute("SBBMC")]
        public string FormName;

        [System.Xml.Serialization.XmlElementAttribute("SBBLX")]
        public string FormType;

        [System.Xml.Serialization.XmlElementAttribute("SBNY")]
        public string FilingPeriod;

        [System.Xml.Serialization.XmlElementAttribute("SSQS")]
        public string PeriodStart;

        [System.Xml.Serialization.XmlElementAttribute("SSQZ")]
        public string PeriodEnd;

        [System.Xml.Serialization.XmlElementAttribute("SBRQ")]
        public string FilingDate;

        [System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
        public string TaxItemCode;

        [System.Xml.Serialization.XmlElementAttribute("ZSXMMC")]
        public string TaxItemName;

        /// <summary>
        /// Amounts and dates are plain strings, so XmlSerializer does not parse or check them, and
        /// any number format passes through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SE")]
        public string TaxAmount;
    }

    public class Body
    {
        /// <summary>
        /// If the ZCFZB or LRB element is absent, the matching property stays null, so readers of
        /// Body must check before using it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZCFZB")]
        public BalanceSheetBody BalanceSheet;

        [System.Xml.Serialization.XmlElementAttribute("LRB")]
        public LrbBody IncomeStatement;
    }

    /// <summary>
    /// 资产负债信息
    /// </summary>
    public class BalanceSheetBody
    {

        [System.Xml.Serialization.XmlElementAttribute("ZcfzbHead")]
        public BalanceSheetHeader Header;

        /// <summary>
        /// A backing field behind a plain property, which keeps the serialized element list the
        /// same as for a public field.
        /// </summary>
        private BalanceSheetRow[] zcfzbRowField;

        /// <summary>
        /// With XmlElement on an array, each row appears as a repeated ZcfzbRow sibling with no
        /// wrapping element. Unqualified means the row elements are written without a namespace
        /// prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZcfzbRow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BalanceSheetRow[] Rows
        {
            get
            {
                return this.zcfzbRowField;
            }
            set
            {
                this.zcfzbRowField = value;
            }
        }
    }

    public class BalanceSheetHeader
    {

        [System.Xml.Serialization.XmlElementAttribute("FBDM")]
        public string FilingCode;

        [System.Xml.Serialization.XmlElementAttribute("NSRNM")]
        public string TaxpayerName;

        [System.Xml.Serialization.XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;
        
        [System.Xml.Serialization.XmlElementAttribute("BZDW")]
        public string ReportingUnit;

        [System.Xml.Serialization.XmlElementAttribute("BZRQ")]
        public string ReportingDate;
    }

    public class BalanceSheetRow
    {
        [System.Xml.Serialization.XmlElementAttribute("XMMC")]
        public string ItemName;

        [System.Xml.Serialization.XmlElementAttribute("HC")]
        public string RowCode;

        [System.Xml.Serialization.XmlElementAttribute("NCS")]
        public string OpeningBalance;

        [System.Xml.Serialization.XmlElementAttribute("NMS")]
        public string ClosingBalance;
    }

    /// <summary>
    /// 利润信息
    /// </summary>
    public class LrbBody
    {

        /// <summary>
        /// With no attribute, this maps to an element literally named LrbHead, unlike the balance
        /// sheet header, which is renamed to ZcfzbHead.
        /// </summary>
        public LrbHead LrbHead;

        private LrbRow[] lrbRowField;

        /// <summary>
        /// The rows appear as repeated LrbRow elements directly under the statement, in the same
        /// way as the balance sheet rows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LrbRow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LrbRow[] LrbRow
        {
            get
            {
                return this.lrbRowField;
            }
            set
            {
                this.lrbRowField = value;
            }
        }
    }

    public class LrbHead
    {

        [System.Xml.Serialization.XmlElementAttribute("FBDM")]
        public string FilingCode;

        [System.Xml.Serialization.XmlElementAttribute("NSRNM")]
        public string TaxpayerName;

        [System.Xml.Serialization.XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;
        
        [System.Xml.Serialization.XmlElementAttribute("BZDW")]
        public string ReportingUnit;

        [System.Xml.Serialization.XmlElementAttribute("BZRQ")]
        public string ReportingDate;
    }

    public class LrbRow
    {

        /// <summary>
        /// The row code and item name appear in the opposite order from BalanceSheetRow, and
        /// XmlSerializer writes elements in declaration order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("HC")]
        public string RowCode;

        [System.Xml.Serialization.XmlElementAttribute("XMMC")]
        public string ItemName;

        /// <summary>
        /// Each row carries a current-period figure and a year-to-date figure, where balance sheet
        /// rows carry opening and closing balances.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BYS")]
        public string CurrentPeriod;

        [System.Xml.Serialization.XmlElementAttribute("BNLJS")]
        public string YearToDate;
    }
}
