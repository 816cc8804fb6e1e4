/*
 * Maps a declaration file with root element XfsJiuSB onto C# objects for XmlSerializer.
 * BeerWineDeclaration holds a Head, a Body and a CASign element. The body nests a header block, a
 * detail section, a summary section, three attachment sections each with its own head and row
 * list, and an element whose type comes from SB061. Serial writes the whole tree to a GB2312 file,
 * and DeSerial passes a path to StaticLib.DeSerialize and casts the result back. Every value is a
 * string, so amounts and dates round-trip exactly as stored, with no formatting or validation in
 * these classes.
 */
using System.Text;

namespace Bravotix.Qyd.Data.Zenmetor07.SB060
{
    using System.Xml.Serialization;
    using System.IO;
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Data.Zenmetor07;

    /// <summary>
    /// The root element name is fixed here and does not depend on the class name. The empty
    /// Namespace keeps the root, and the unqualified children below it, out of any XML namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("XfsJiuSB", Namespace = "", IsNullable = false)]
    public class BeerWineDeclaration
    {

        [System.Xml.Serialization.XmlElementAttribute("Head", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeclarationHead Head;

        [System.Xml.Serialization.XmlElementAttribute("Body", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeclarationBody Body;

        /// <summary>
        /// This field has no attribute, so its element is named after the field, CASign. Renaming
        /// the field would rename the element in the written file.
        /// </summary>
        public CASign CASign;

        /// <summary>
        /// Writes this object graph to filename, replacing any existing file because append is
        /// false. The serializer is built from this.GetType(), so a derived instance is written as
        /// its own type. If Serialize throws, the finally block still closes the writer, but the
        /// file may already hold a partial document. If the StreamWriter constructor throws,
        /// txtWriter stays null and nothing is closed.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter txtWriter = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(this.GetType());
                // The gb2312 code page must be resolvable. On runtimes that ship only the core
                // encodings, a provider such as CodePagesEncodingProvider has to be registered
                // first, or this call throws before any file content is written.
                txtWriter = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd declarations, so the root element is written without
                // namespace attributes.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                // Because the target is a TextWriter, the XML declaration names the writer's
                // encoding, so the declared and actual encodings of the file agree.
                ser.Serialize(txtWriter, this, ns);
            }
            finally
            {
                if (txtWriter != null) txtWriter.Close();
            }
        }

        /// <summary>
        /// The out parameter is always assigned. The as cast yields null when StaticLib.DeSerialize
        /// returns null or an object of another type, so a wrong root type shows up as null rather
        /// than as a cast exception, and callers must check for it.
        /// </summary>
        public static void DeSerial(string fileName, out BeerWineDeclaration dataobject)
        {
            dataobject = StaticLib.DeSerialize(fileName, typeof(BeerWineDeclaration)) as BeerWineDeclaration;
        }
    }

    /// <summary>
    /// Head block of the declaration. Some fields keep the element string as their name (NSRSBH,
    /// SSQS, SBRQ) while others rename it, for example ReturnPeriod for SBNY. In both cases the
    /// attribute string is what appears in the file.
    /// </summary>
    public class DeclarationHead
    {
        [System.Xml.Serialization.XmlElementAttribute("NSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute("NSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;

        [System.Xml.Serialization.XmlElementAttribute("SBBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReturnFormCode;

        [System.Xml.Serialization.XmlElementAttribute("SBBMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReturnFormName;

        [System.Xml.Serialization.XmlElementAttribute("SBBLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReturnType;

        [System.Xml.Serialization.XmlElementAttribute("SBNY", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReturnPeriod;

        [System.Xml.Serialization.XmlElementAttribute("SSQS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;

        [System.Xml.Serialization.XmlElementAttribute("SSQZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;

        [System.Xml.Serialization.XmlElementAttribute("SBRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;

        [System.Xml.Serialization.XmlElementAttribute("ZSXMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxItemCode;

        [System.Xml.Serialization.XmlElementAttribute("ZSXMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxItemName;

        [System.Xml.Serialization.XmlElementAttribute("SE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxAmount;
    }


    /// <summary>
    /// One row of the FB068 list. Quantities and amounts are plain strings, so any totals across
    /// rows require the caller to parse them; the serializer does no arithmetic.
    /// </summary>
    public class XfsJiuSBBodyDataFB068DataRowsFB068Row
    {
        [System.Xml.Serialization.XmlElementAttribute("MXXH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MXXH;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [System.Xml.Serialization.XmlElementAttribute("SCSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCSL;

        [System.Xml.Serialization.XmlElementAttribute("XSSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;

        [System.Xml.Serialization.XmlElementAttribute("WTJGZJXSSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WTJGZJXSSL;

        [System.Xml.Serialization.XmlElementAttribute("WTJGZJXSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WTJGZJXSE;

        [System.Xml.Serialization.XmlElementAttribute("CKMSXSSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CKMSXSSL;

        [System.Xml.Serialization.XmlElementAttribute("CKMSXSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CKMSXSE;
    }

    /// <summary>
    /// This head carries its period as two elements, SKSSQS and SKSSQZ. The FB601 and FB600 heads
    /// below carry a single SKSSQ element instead, so the three heads are not interchangeable.
    /// </summary>
    public class XfsJiuSBBodyDataFB068DataHead
    {
        [System.Xml.Serialization.XmlElementAttribute("FBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [System.Xml.Serialization.XmlElementAttribute("SKSSQS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQS;

        [System.Xml.Serialization.XmlElementAttribute("SKSSQZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQZ;

        [System.Xml.Serialization.XmlElementAttribute("TBRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [System.Xml.Serialization.XmlElementAttribute("NSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    /// <summary>
    /// Attachment section serialized under the DataFB068 element of DeclarationBody.
    /// </summary>
    public class SpiritFb068Data
    {
        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsJiuSBBodyDataFB068DataHead DataHead;

        /// <summary>
        /// Together the two attributes produce a DataRows wrapper with one FB068Row child per array
        /// entry. A null array omits the wrapper, and an empty array writes an empty DataRows
        /// element. IsNullable = false means a null entry is written as no element rather than with
        /// xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB068Row", typeof(XfsJiuSBBodyDataFB068DataRowsFB068Row), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute("DataRows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsJiuSBBodyDataFB068DataRowsFB068Row[] DataRows;
    }

    /// <summary>
    /// One row of the FB601 list. DESL's attribute gives no name, so its element is named after the
    /// field, and renaming that field renames the element.
    /// </summary>
    public class XfsJiuSBBodyDataFB601DataRowsFB601Row
    {
        [System.Xml.Serialization.XmlElementAttribute("MXXH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MXXH;

        [System.Xml.Serialization.XmlElementAttribute("FPHM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;

        [System.Xml.Serialization.XmlElementAttribute("KPRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KPRQ;

        [System.Xml.Serialization.XmlElementAttribute("SL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        [System.Xml.Serialization.XmlElementAttribute("DJ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DJ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DESL;

        [System.Xml.Serialization.XmlElementAttribute("LB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LB;
    }

    public class XfsJiuSBBodyDataFB601DataHead
    {
        [System.Xml.Serialization.XmlElementAttribute("FBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [System.Xml.Serialization.XmlElementAttribute("SKSSQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;

        [System.Xml.Serialization.XmlElementAttribute("TBRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [System.Xml.Serialization.XmlElementAttribute("NSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    /// <summary>
    /// Attachment section serialized under the DataFB061 element of DeclarationBody.
    /// </summary>
    public class XfsJiuSBBodyDataFB601
    {

        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsJiuSBBodyDataFB601DataHead DataHead;

        /// <summary>
        /// Items here are written as FB061Row, a string that does not follow the class's FB601
        /// naming. An XmlSerializer reading this type binds only elements with that exact name into
        /// DataRows.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("DataRows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FB061Row", typeof(XfsJiuSBBodyDataFB601DataRowsFB601Row), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsJiuSBBodyDataFB601DataRowsFB601Row[] DataRows;
    }

    /// <summary>
    /// One row of the FB600 list. Every quantity, rate and amount is a string, and nothing in this
    /// class checks one field against another or derives one from the others.
    /// </summary>
    public class XfsJiuSBBodyDataFB600DataRowsFB600Row
    {

        [System.Xml.Serialization.XmlElementAttribute("ZSPMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [System.Xml.Serialization.XmlElementAttribute("QCKCWGSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCKCWGSL;

        [System.Xml.Serialization.XmlElementAttribute("DQGJSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQGJSL;

        [System.Xml.Serialization.XmlElementAttribute("QMKCWGSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMKCWGSL;

        [System.Xml.Serialization.XmlElementAttribute("SL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        [System.Xml.Serialization.XmlElementAttribute("DQZYDJWGYNSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQZYDJWGYNSE;
    }

    public class XfsJiuSBBodyDataFB600DataHead
    {
        [System.Xml.Serialization.XmlElementAttribute("FBDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [System.Xml.Serialization.XmlElementAttribute("SKSSQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;

        [System.Xml.Serialization.XmlElementAttribute("TBRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [System.Xml.Serialization.XmlElementAttribute("NSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    /// <summary>
    /// Bound to the DataFB060 element through DeclarationBody.DataFB600, with row items named
    /// FB060Row. Class and field names can change without touching the XML; the attribute strings
    /// cannot.
    /// </summary>
    public class DeductionSection
    {

        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsJiuSBBodyDataFB600DataHead DataHead;

        [System.Xml.Serialization.XmlArrayAttribute("DataRows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FB060Row", typeof(XfsJiuSBBodyDataFB600DataRowsFB600Row), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsJiuSBBodyDataFB600DataRowsFB600Row[] DataRows;
    }

    /// <summary>
    /// One detail row written directly under Datamx. YNSE's attribute has no name, so its element
    /// is named YNSE after the field.
    /// </summary>
    public class JiuDetailRow
    {
        [System.Xml.Serialization.XmlElementAttribute("ZSXMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxItemCode;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxGoodsCode;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxGoodsName;

        [System.Xml.Serialization.XmlElementAttribute("JLDW", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MeasureUnit;

        [System.Xml.Serialization.XmlElementAttribute("SL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxRate;

        [System.Xml.Serialization.XmlElementAttribute("XSSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SoldQuantity;

        [System.Xml.Serialization.XmlElementAttribute("XSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SalesAmount;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YNSE;
    }


    /// <summary>
    /// Single summary row. Amounts are strings, so the serializer neither rounds nor formats them.
    /// A null value omits its element, while an empty string writes an empty element, which a
    /// reader may treat differently from absence.
    /// </summary>
    public class JiuSummaryRow
    {

        [System.Xml.Serialization.XmlElementAttribute("BQZYKCSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentMainTaxDeduction;

        [System.Xml.Serialization.XmlElementAttribute("BQQTKCSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentOtherTaxDeduction;

        [System.Xml.Serialization.XmlElementAttribute("BQJMSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentReliefAmount;

        [System.Xml.Serialization.XmlElementAttribute("QCWJSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpeningUnpaidTax;

        [System.Xml.Serialization.XmlElementAttribute("BQJNQQYNSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentPaidPriorPeriodTax;

        [System.Xml.Serialization.XmlElementAttribute("BQYJSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentAccruedTax;

        [System.Xml.Serialization.XmlElementAttribute("BQYBTSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentRefundedTax;

        [System.Xml.Serialization.XmlElementAttribute("QMWJSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ClosingUnpaidTax;

        [System.Xml.Serialization.XmlElementAttribute("BQSJYNSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentActualPayableTax;
    }

    /// <summary>
    /// Holds exactly one DatazbRow element. Unlike the detail section this is a single object
    /// rather than an array, so only one summary row is modelled.
    /// </summary>
    public class JiuSummarySection
    {

        [System.Xml.Serialization.XmlElementAttribute("DatazbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JiuSummaryRow Row;
    }


    /// <summary>
    /// The array carries XmlElement rather than XmlArray, so rows are repeated DatamxRow elements
    /// directly inside Datamx, with no DataRows wrapper. A null array leaves Datamx empty.
    /// </summary>
    public class JiuDetailSection
    {
        [System.Xml.Serialization.XmlElementAttribute("DatamxRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JiuDetailRow[] Rows;
    }

    /// <summary>
    /// Uses the same element names as XfsYanSBBodyDataHead in SB059 but is a separate type. A
    /// change to one class's element set is not reflected in the other.
    /// </summary>
    public class DataHeadSection
    {

        [System.Xml.Serialization.XmlElementAttribute("NSRNM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerName;

        [System.Xml.Serialization.XmlElementAttribute("NSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxpayerId;

        [System.Xml.Serialization.XmlElementAttribute("SWGLM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxAuthorityCode;

        [System.Xml.Serialization.XmlElementAttribute("JJLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EconomicType;

        [System.Xml.Serialization.XmlElementAttribute("ZCLX", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RegistrationType;

        [System.Xml.Serialization.XmlElementAttribute("DZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address;

        [System.Xml.Serialization.XmlElementAttribute("KHYH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BankName;

        [System.Xml.Serialization.XmlElementAttribute("KHZH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BankAccount;

        [System.Xml.Serialization.XmlElementAttribute("DH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Phone;

        [System.Xml.Serialization.XmlElementAttribute("KSHLND", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartAccountingYear;

        [System.Xml.Serialization.XmlElementAttribute("KSSCJYRQ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OperationStartDate;

        [System.Xml.Serialization.XmlElementAttribute("TBR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Preparer;

        [System.Xml.Serialization.XmlElementAttribute("DLSBR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AgentPerson;

        [System.Xml.Serialization.XmlElementAttribute("CWFZR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FinanceHead;
    }

    /// <summary>
    /// Each section is a separate reference field. Any section left null is omitted from the
    /// written file, so a partial body still serializes.
    /// </summary>
    public class DeclarationBody
    {

        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataHeadSection DataHead;

        [System.Xml.Serialization.XmlElementAttribute("Datamx", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JiuDetailSection Datamx;

        [System.Xml.Serialization.XmlElementAttribute("Datazb", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JiuSummarySection Datazb;

        /// <summary>
        /// The field name DataFB600 maps to element DataFB060, and DataFB601 below maps to
        /// DataFB061. Only the attribute strings matter to the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataFB060", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeductionSection DataFB600;

        [System.Xml.Serialization.XmlElementAttribute("DataFB061", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsJiuSBBodyDataFB601 DataFB601;

        [System.Xml.Serialization.XmlElementAttribute("DataFB068", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SpiritFb068Data DataFB068;

        /// <summary>
        /// No Form is set here, so the element inherits its parent's namespace. That namespace is
        /// empty under this root, so the output matches the unqualified siblings. The type comes
        /// from SB061 and is also used by the SB059 body.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataFBJM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB061.Deduction Deduction;
    }
}
