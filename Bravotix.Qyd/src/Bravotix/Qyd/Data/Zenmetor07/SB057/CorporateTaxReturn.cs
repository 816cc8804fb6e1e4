/*
 * Maps a return document to XML through XmlSerializer. The root QysdsydnssbB holds a Head of
 * string fields, a Body and a CASign element. The Body carries a DataHead, an array of main rows
 * and a detail schedule (DataMXB) whose rows are row-number and cumulative-amount pairs. It also
 * holds two wrappers that reuse the FB115 row type from the SB056 namespace under different
 * element names, and an ExemptionNoticeNo under JMWSH. All amounts are held as strings, so nothing
 * is parsed or totalled here.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB057
{
    /// <summary>
    /// The root tag and its empty namespace are fixed by this attribute, so the class can be
    /// renamed without changing the document's root element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QysdsydnssbB", Namespace = "", IsNullable = false)]
    public class QysdsydnssbB
    {

        /// <summary>
        /// Head, Body and CASign carry no attributes, so their element names are the field names
        /// themselves. Renaming any of these fields changes the XML and stops existing files from
        /// filling it.
        /// </summary>
        public QysdsydnssbBHead Head;

        public QysdsydnssbBBody Body;

        public CASign CASign;
    }

    public class QysdsydnssbBHead
    {

        /// <summary>
        /// Form Unqualified writes each head element without a namespace prefix; with the empty
        /// root namespace, these elements are in no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute("NSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;

        [System.Xml.Serialization.XmlElementAttribute("SBBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;

        [System.Xml.Serialization.XmlElementAttribute("SBBMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;

        [System.Xml.Serialization.XmlElementAttribute("SBBLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;

        [System.Xml.Serialization.XmlElementAttribute("SBNY", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;

        [System.Xml.Serialization.XmlElementAttribute("SSQS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;

        [System.Xml.Serialization.XmlElementAttribute("SSQZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;

        [System.Xml.Serialization.XmlElementAttribute("SBRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;

        [System.Xml.Serialization.XmlElementAttribute("ZSXMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        [System.Xml.Serialization.XmlElementAttribute("ZSXMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;

        [System.Xml.Serialization.XmlElementAttribute("SE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// Maps one main row; elements are written in field declaration order, and a null field is left
    /// out of the output.
    /// </summary>
    public class QysdsydnssbBBodyDataRowsRow
    {

        [XmlElement("ZSPMDM")]
        public string ZSPMDM;

        [XmlElement("ZSPMMC")]
        public string TaxItemName;

        [XmlElement("SRZE")]
        public string RevenueTotal;

        [XmlElement("BZSSR")]
        public string NonTaxableRevenue;

        [XmlElement("MSSR")]
        public string MSSR;

        /// <summary>
        /// YSSRE, SRYNSSDE, CBYNSSDE and CYRS have no XmlElement attribute, so their element names
        /// are the field names. Unlike their renamed neighbours, renaming one of these alters the
        /// XML.
        /// </summary>
        public string YSSRE;

        [XmlElement("SRYSSDL")]
        public string RevenueTaxableRate;

        public string SRYNSSDE;

        [XmlElement("CBFYZE")]
        public string CostExpenseTotal;

        [XmlElement("CBYSSDL")]
        public string CostTaxableRate;

        public string CBYNSSDE;

        [XmlElement("SL")]
        public string TaxRate;

        [XmlElement("YNSDSE")]
        public string IncomeTaxPayable;

        [XmlElement("XXWLQYJMSDSE")]
        public string SmallProfitReduction;

        [XmlElement("YJSDSE")]
        public string PrepaidIncomeTax;

        [XmlElement("YBTSE")]
        public string TaxRefundable;

        [XmlElement("SWJGHDYNSDSE")]
        public string TaxAuthorityPayable;

        [System.Xml.Serialization.XmlElementAttribute("GZLXSRJE")]
        public string InterestOnStateDebt;

        [System.Xml.Serialization.XmlElementAttribute("DFZFZQLXSRJE")]
        public string InterestOnLocalDebt;

        [XmlElement("QYXSYJE")]
        public string Dividends;

        [XmlElement("FYLZZSRJE")]
        public string NPOIncome;

        [XmlElement("QTMSSRJE")]
        public string Other;
        /// <summary>
        /// These two C# names map to JBZSJE and SYXXWL here, while the same names in
        /// TaxDeductionRow map to JBZS and XXWLQYJE, so values cannot be matched between the two
        /// classes by field name alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("JBZSJE")]
        public string HalvedSmallEnterprise;

        [System.Xml.Serialization.XmlElementAttribute("SYXXWL")]
        public string SmallEnterprise;

        [System.Xml.Serialization.XmlElementAttribute("SSHY")]
        public string Industry;
        public string CYRS;

        [XmlElement("ZCZE")]
        public string TotalAssets;

        [XmlElement("XZJZ")]
        public string ClassificationCode;
    }

    /// <summary>
    /// Body-level data head: the earlier fields keep the element name as the field name, while the
    /// later ones carry readable C# names mapped back to short element names.
    /// </summary>
    public class QysdsydnssbBBodyDataHead
    {

        [System.Xml.Serialization.XmlElementAttribute("NSRNM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;

        [System.Xml.Serialization.XmlElementAttribute("NSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute("SWGLM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;

        [System.Xml.Serialization.XmlElementAttribute("JJLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;

        [System.Xml.Serialization.XmlElementAttribute("ZCLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;

        [System.Xml.Serialization.XmlElementAttribute("DZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;

        [System.Xml.Serialization.XmlElementAttribute("KHYH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;

        [System.Xml.Serialization.XmlElementAttribute("KHZH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;

        [System.Xml.Serialization.XmlElementAttribute("DH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PhoneNumber;

        [System.Xml.Serialization.XmlElementAttribute("KSHLND", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BusinessStartYear;

        [System.Xml.Serialization.XmlElementAttribute("KSSCJYRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BusinessStartDate;

        [System.Xml.Serialization.XmlElementAttribute("TBR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Reporter;

        [System.Xml.Serialization.XmlElementAttribute("DLSBR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AgentReporter;

        [System.Xml.Serialization.XmlElementAttribute("CWFZR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
    }

    /// <summary>
    /// One detail row: a row number and its cumulative amount, both kept as the strings read or
    /// set.
    /// </summary>
    public class TaxDetailRow
    {
        
        [System.Xml.Serialization.XmlElementAttribute("HC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RowNumber;

        [System.Xml.Serialization.XmlElementAttribute("LJJE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CumulativeAmount;
    }

    public class QysdsydnssbBBodyDataMXBDataHead
    {
        [System.Xml.Serialization.XmlElementAttribute("FBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FormCode;

        [System.Xml.Serialization.XmlElementAttribute("SKSSQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxPeriod;

        [System.Xml.Serialization.XmlElementAttribute("TBRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FillDate;
        [System.Xml.Serialization.XmlElementAttribute("NSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerName;
    }

    /// <summary>
    /// DataRows is written as a DataRows wrapper element holding one FB057Row element per array
    /// entry; a null array leaves the wrapper out entirely.
    /// </summary>
    public class TaxDetailSchedule
    {
        public QysdsydnssbBBodyDataMXBDataHead DataHead;

        [System.Xml.Serialization.XmlArrayItemAttribute("FB057Row", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
        public TaxDetailRow[] DataRows;
    }

    public class QysdsydnssbBBody
    {

        public QysdsydnssbBBodyDataHead DataHead;

        /// <summary>
        /// Main rows sit in a DataRows wrapper with one Row child each. An empty array writes an
        /// empty wrapper, while a null array writes none.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public QysdsydnssbBBodyDataRowsRow[] DataRows;

        /// <summary>
        /// DataMXB has no attribute, so its element is named after the field.
        /// </summary>
        public TaxDetailSchedule DataMXB;
        /// <summary>
        /// Xxwlxxb and XxwlxxbNew are separate elements: either, both or neither may appear, and
        /// one missing on reading deserializes as null.
        /// </summary>
        [XmlElement("Xxwlxxb")]
        public Xxwlxxb Xxwlxxb;
        [XmlElement("XxwlxxbNew")]
        public XxwlxxbNew XxwlxxbNew;

        /// <summary>
        /// The C# name ExemptionForm differs from the element name JMWSH set by the attribute.
        /// </summary>
        [XmlElement("JMWSH")]
        public Bravotix.Qyd.Data.Zenmetor07.SB056.ExemptionNoticeNo ExemptionForm;
    }

    /// <summary>
    /// Both wrappers pair a DataHead with one row of the SB056 FB115 type. They differ only in the
    /// row's element name (FB116Row here, FB120Row in XxwlxxbNew), and that name decides which
    /// wrapper a document fills on reading.
    /// </summary>
    public class Xxwlxxb
    {
        public FBDataHead DataHead;

        [System.Xml.Serialization.XmlElementAttribute("FB116Row")]
        public Bravotix.Qyd.Data.Zenmetor07.SB056.FB115 FB116Row;
    }

    public class XxwlxxbNew
    {

        public FBDataHead DataHead;

        [System.Xml.Serialization.XmlElementAttribute("FB120Row")]
        public Bravotix.Qyd.Data.Zenmetor07.SB056.FB115 FB120Row;
    }


   


}
