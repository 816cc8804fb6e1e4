/*
 * XmlSerializer maps these classes to and from an XML document whose root Yys element holds Head,
 * Body and CASign children. Each section class pairs a YysFBDataHead with a row array. The
 * XmlArrayItem on that array sets the item element name, FB031Row to FB038Row, so rows are
 * recognised only under that exact name. Row classes are flat lists of string fields, one child
 * element each, written in declaration order. Because every leaf value is a string, amounts, dates
 * and codes pass through unparsed and unchecked, and no type here holds any logic.
 */
namespace Bravotix.Qyd.Data.Zenmetor.SB039 {
    using System.Xml.Serialization;

    /// <summary>
    /// If a document's root element is not named Yys, or carries a namespace, XmlSerializer throws
    /// InvalidOperationException rather than returning a partial object. Changing ElementName
    /// changes the accepted root for both reading and writing.
    /// </summary>
    [XmlRoot(ElementName = "Yys", Namespace = "", IsNullable = false)]
    public class Yys {
        /// <summary>
        /// Head, Body and CASign are written in this order. A null member is left out of the
        /// output, and a missing element leaves the member null after reading, so each must be
        /// checked before use.
        /// </summary>
        public YysHead Head;
        public YysBody Body;
        /// <summary>
        /// The element name comes from the field name, so renaming this field renames the XML
        /// element.
        /// </summary>
        public CASign CASign;
    }

    /// <summary>
    /// Holds the same twelve string fields, in the same order, as TypeHead in the NzsdsNd
    /// namespace, so both write the same child elements. A change to one is not carried to the
    /// other.
    /// </summary>
    public class YysHead {

        /// <summary>
        /// An absent child element leaves its field null, while an empty element sets it to the
        /// empty string, so the two cases stay distinguishable after reading.
        /// </summary>
        public string NSRSBH;

        public string NSRMC;

        public string SBBDM;

        public string SBBMC;

        public string SBBLX;

        /// <summary>
        /// SBNY, SSQS, SSQZ and SBRQ are raw strings, so no format or ordering between them is
        /// checked when reading or writing.
        /// </summary>
        public string SBNY;

        public string SSQS;

        public string SSQZ;

        public string SBRQ;

        public string ZSXMDM;

        public string ZSXMMC;

        public string SE;

    }

    /// <summary>
    /// Its rows are matched only as FB038Row children of a DataRows element. Other child names
    /// inside DataRows are skipped when reading.
    /// </summary>
    public class PaymentAdjustmentSection {
        public YysFBDataHead DataHead;
        /// <summary>
        /// A null array is not written at all. On reading, a missing DataRows element leaves the
        /// field null and an empty one gives a zero-length array, so code that iterates the rows
        /// must handle both.
        /// </summary>
        [XmlArrayItem("FB038Row")]
        public PaymentAdjustmentRow[] DataRows;
    }

    /// <summary>
    /// Unlike the other row classes, its XmlElement attributes leave Form unset. Each element still
    /// takes its field's name, but its namespace follows the containing type instead of being
    /// forced to none.
    /// </summary>
    public class PaymentAdjustmentRow {
        [XmlElementAttribute()]
        public string XH;
        [XmlElementAttribute()]
        public string SBXM;
        [XmlElementAttribute()]
        public string XM;
        [XmlElementAttribute()]
        public string ZSPMDM;
        [XmlElementAttribute()]
        public string ZSPMMC;
        [XmlElementAttribute()]
        public string YDXMDM;
        /// <summary>
        /// From here the fields fall into groups sharing a suffix (YN, KJ, JK, SS, JM). The JK, SS
        /// and JM groups each contain their own QSYF and ZZYF pair.
        /// </summary>
        [XmlElementAttribute()]
        public string YJNSEJEYN;
        [XmlElementAttribute()]
        public string SSJKPZYN;
        [XmlElementAttribute()]
        public string YBDKDJSEKJ;
        [XmlElementAttribute()]
        public string SSJKPZKJ;
        [XmlElementAttribute()]
        public string QSYFJK;
        [XmlElementAttribute()]
        public string ZZYFJK;
        [XmlElementAttribute()]
        public string NSRSBHJK;
        [XmlElementAttribute()]
        public string YRKSESS;
        [XmlElementAttribute()]
        public string SSJKPZSS;
        [XmlElementAttribute()]
        public string QSYFSS;
        [XmlElementAttribute()]
        public string ZZYFSS;
        [XmlElementAttribute()]
        public string JMSEJM;
        [XmlElementAttribute()]
        public string PZWHJM;
        [XmlElementAttribute()]
        public string QSYFJM;
        [XmlElementAttribute()]
        public string ZZYFJM;
    }

    /// <summary>
    /// Rows bind only under the FB037Row item name, with the same null and empty DataRows handling
    /// as the other sections.
    /// </summary>
    public class InvoiceDeductionSection {
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB037Row")]
        public InvoiceDeductionRow[] DataRows;
    }

    /// <summary>
    /// Every field sets Form Unqualified, so each element is written with no namespace and named
    /// after its field.
    /// </summary>
    public class InvoiceDeductionRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPZL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPZLMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;
        /// <summary>
        /// KPRQ keeps the raw text of its element, so no date format is enforced on reading, and
        /// whatever string is set is written back unchanged.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KPRQ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CYDWMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CYDWSBH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CYDWJGMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CYDWJGDM;
        /// <summary>
        /// KPJE and YFJE are strings too. Summing or comparing them needs an explicit numeric
        /// parse, and an empty element gives an empty string rather than zero, which a parse would
        /// reject.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KPJE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YFJE;
    }

    /// <summary>
    /// Rows bind only under FB036Row. DataHead is declared first, so it is written before DataRows.
    /// </summary>
    public class DeductionSummarySection {
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB036Row")]
        public DeductionSummaryRow[] DataRows;
    }

    /// <summary>
    /// Holds four further string columns after XH, XM and ZSPMDM. As with every row here, no
    /// relation between the columns is computed or checked by this class.
    /// </summary>
    public class DeductionSummaryRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCLDJE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJCJE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSJJCJE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMLDJE;
    }

    public class YysBodyDatajcmx {
        /// <summary>
        /// YysFBDataHead is shared by all eight section classes, so a field added to it appears in
        /// every section head.
        /// </summary>
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB035Row")]
        public YysBodyDatajcmxRow[] DataRows;
    }

    /// <summary>
    /// Each row carries the ZSPMDM and ZSPMMC values as independent strings, and this class does
    /// not keep them consistent with each other.
    /// </summary>
    public class YysBodyDatajcmxRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        /// <summary>
        /// The JC-prefixed columns that follow are free text like XH. JCKJRQ is not parsed, so any
        /// date format set on it is written as is.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCXH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCPZZL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCPZZLMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCPZHM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCKJJE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCKJRQ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCDKJE;
    }

    public class ComputationSection {
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB034Row")]
        public ComputationRow[] DataRows;
    }

    /// <summary>
    /// Shares most columns with YysBodyDatafwRow and YysBodyDataylRow, with these differences: it
    /// adds SBXM after XH, has no ZSPMMC, and splits their single JCJEYYE into JCXJYYE, JCGCJKYYE,
    /// JCSBJKYYE and JCQTYYE. It also adds YJKJSE between YJYNSE and YJYJSE, so code copying values
    /// between these row types must map those columns by hand.
    /// </summary>
    public class ComputationRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBXM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSSRYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJYYECJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSHJM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJQT;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCXJYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCGCJKYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCSBJKYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCQTYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSYYE;
        /// <summary>
        /// SYSL is a string. A value such as 0.03 round-trips character for character, and 0.030
        /// stays distinct from 0.03 because no numeric normalisation happens.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKJMSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCQJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJKJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMQJSE;
    }

    /// <summary>
    /// Rows bind only under FB033Row, using YysBodyDatafwRow as the item type.
    /// </summary>
    public class ServiceRevenueSection {
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB033Row")]
        public YysBodyDatafwRow[] DataRows;
    }

    /// <summary>
    /// Has exactly the same fields in the same order as YysBodyDataylRow. The two are separate
    /// types, so a column added to one is not picked up by the other.
    /// </summary>
    public class YysBodyDatafwRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSSRYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJYYECJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSHJM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJQT;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCJEYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKJMSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCQJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMQJSE;
    }

    /// <summary>
    /// Same layout as the other sections, with rows bound only under FB032Row and typed as
    /// YysBodyDataylRow.
    /// </summary>
    public class YysBodyDatayl {
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB032Row")]
        public YysBodyDataylRow[] DataRows;
    }

    public class YysBodyDataylRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSSRYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJYYECJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSHJM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJQT;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCJEYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKJMSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCQJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMQJSE;
    }

    /// <summary>
    /// Rows bind only under FB031Row. Its row type YysBodyDatajtRow is declared after
    /// YysFBDataHead, which has no effect on the XML.
    /// </summary>
    public class TransportRevenueSection {
        public YysFBDataHead DataHead;
        [XmlArrayItem("FB031Row")]
        public YysBodyDatajtRow[] DataRows;
    }

    /// <summary>
    /// The head used by every section class here, written as that section's DataHead element ahead
    /// of DataRows. NSRMC here is a separate field from YysHead.NSRMC, and these classes do not
    /// keep the two in step.
    /// </summary>
    public class YysFBDataHead {

        public string FBDM;

        public string SKSSQ;

        public string TBRQ;

        public string NSRMC;

    }

    /// <summary>
    /// Differs from the fw and yl rows: it has YSSR instead of YSSRYYE, no ZSPMMC, JCXJ, JCYFJE and
    /// JCQT in place of JCJEYYE, no YSYYE, and an extra MSSR after MSYYE.
    /// </summary>
    public class YysBodyDatajtRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSSR;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJYYECJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSHJM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJQT;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCYFJE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCQT;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSYYE;
        /// <summary>
        /// MSSR appears in no other row class in this file.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSSR;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKJMSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCQJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMQJSE;
    }

    /// <summary>
    /// Matches YysBodyDatajtRow up to QQDJQT (XH, ZSPMDM, YSSR and the QQDJ columns). It then takes
    /// JCJEYYE, YSYYE and MSYYE from the fw and yl rows, includes YJKJSE as ComputationRow does,
    /// and ends with XWQYJMBZ.
    /// </summary>
    public class LedgerSummaryRow {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSSR;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJYYECJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSHJM;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJQT;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JCJEYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSYYE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSKJMSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCQJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQDJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYNSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJKJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEXJ;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMYJSE;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSEQMQJSE;
        /// <summary>
        /// The only field in this file without an XmlElement attribute. XmlSerializer still writes
        /// it as a child element named after the field, last in the row, so its output looks like
        /// that of an attributed field.
        /// </summary>
        public string XWQYJMBZ;
    }

}
