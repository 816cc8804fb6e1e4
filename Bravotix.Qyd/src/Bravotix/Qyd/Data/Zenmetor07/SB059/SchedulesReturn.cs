/*
 * Defines the XML shape of a return document rooted at XfsYanSB, together with the means to save
 * and load it. The root holds a Head of taxpayer and period fields, a Body and a CASign. The
 * remaining classes describe schedules, each a DataHead plus an array of rows named FB059Row,
 * FB067Row, FB071Row or FB074Row, along with a single summary row and a flat list of detail rows.
 * Serial writes the whole object graph to a file in GB2312 encoding, and DeSerial hands reading to
 * StaticLib.DeSerialize and casts the result back. All values are strings, so no amounts are
 * computed or checked here.
 */
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Data.Zenmetor07.SB059
{
    /// <summary>
    /// Head and Body carry explicit element names equal to their field names, so those two fields
    /// can be renamed without altering the XML. CASign has no attribute, so renaming it changes its
    /// element name.
    /// </summary>
    [XmlRoot("XfsYanSB", Namespace = "", IsNullable = false)]
    public class XfsYanSB
    {
        [XmlElement("Head",Form=XmlSchemaForm.Unqualified)]
        public XfsYanSBHead Head;

        [XmlElement("Body",Form=XmlSchemaForm.Unqualified)]
        public XfsYanSBBody Body;

        public CASign CASign;

        /// <summary>
        /// Writes this object to filename, truncating any existing file because append is false.
        /// The serializer is built from the runtime type returned by GetType(). If Serialize
        /// throws, the finally block still closes the writer, but the file has already been
        /// truncated and may hold partial output.
        /// </summary>
        public void Serial(string filename)
        {
            StreamWriter swt = null;
            try
            {
                XmlSerializer sr = new XmlSerializer(this.GetType());
                
                // The writer encodes text as GB2312, so the file's bytes and the encoding named in
                // its XML declaration follow that code page. Characters outside it cannot be
                // written as themselves.
                swt = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
               
                // Registering only an empty prefix with an empty namespace stops the serializer
                // from adding its default xsi and xsd namespace declarations to the root element.
                ns.Add("", "");

                sr.Serialize(swt, this, ns);
                
            }
            finally
            {
                if(swt!=null)
                    swt.Close();
            }
        }
        /// <summary>
        /// Reads fileName through StaticLib.DeSerialize with XfsYanSB as the target type. The as
        /// cast sets dataobject to null, instead of throwing, when the returned object is not an
        /// XfsYanSB.
        /// </summary>
        public static void DeSerial(string fileName, out XfsYanSB dataobject)
        {
            dataobject = StaticLib.DeSerialize(fileName, typeof(XfsYanSB)) as XfsYanSB;
        }


    }

    /// <summary>
    /// Each head field carries an explicit ElementName, so the readable C# names can change freely
    /// while the short element names stay fixed. SBRQ keeps its element name as its field name.
    /// </summary>
    public class XfsYanSBHead
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "NSRSBH")]
        public string TaxpayerId;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "NSRMC")]
        public string TaxpayerName;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SBBDM")]
        public string ReturnFormCode;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SBBMC")]
        public string ReturnFormName;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SBBLX")]
        public string ReturnFormType;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SBNY")]
        public string ReportingMonth;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SSQS")]
        public string TaxPeriodStart;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SSQZ")]
        public string TaxPeriodEnd;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SBRQ")]
        public string SBRQ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZSXMDM")]
        public string TaxItemCode;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZSXMMC")]
        public string TaxItemName;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SE")]
        public string TaxAmount;
    }

    /// <summary>
    /// One row of the FB059 schedule. Its nine values are kept as text, with no arithmetic linking
    /// the opening, current and closing figures.
    /// </summary>
    public class XfsYanSBBodyDataKCBDataRowsKCBRow
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "QCKCYNSE")]
        public string OpeningInputTaxBalance;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "DQSHYNSE")]
        public string CurrentRefundableTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "QMKCYNSE")]
        public string ClosingInputTaxBalance;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "DQZYKCWTJGYNSE")]
        public string NonDeductibleTaxCredit;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "QCKCMJ")]
        public string OpeningInventoryArea;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "DQGJMJ")]
        public string CurrentPurchaseArea;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "QMKCMJ")]
        public string ClosingInventoryArea;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "DQZYKCWGYNSE")]
        public string NonCreditableTaxAmount;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQZYKCSEHJ")]
        public string CurrentCreditTotal;
    }
    /// <summary>
    /// Head of the FB059 schedule; it has a single SKSSQ element, while the JYB, JGB and NDSXMX
    /// heads carry SKSSQS and SKSSQZ instead.
    /// </summary>
    public class XfsYanSBBodyDataKCBDataHead
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "FBDM")]
        public string FormCode;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQ")]
        public string TaxPeriod;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "TBRQ")]
        public string FillDate;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "NSRMC")]
        public string TaxpayerName;
    }

    /// <summary>
    /// Writes a DataHead element followed by a DataRows wrapper with one FB059Row per entry. A null
    /// DataRows array omits the wrapper, and an empty one writes it with no rows.
    /// </summary>
    public class InputTaxCredit
    {
        [XmlElement("DataHead",Form = XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataKCBDataHead DataHead;

        [XmlArray("DataRows", Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("FB059Row", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsYanSBBodyDataKCBDataRowsKCBRow[] DataRows;
    }

    /// <summary>
    /// Row type for the FB067 schedule. It has the same eight fields and element names as the FB071
    /// row type below, but the two stay separate types, told apart in XML only by the item name
    /// their wrapper uses.
    /// </summary>
    public class XfsYanSBBodyDataJYBDataRowsJYBRow
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "MXXH")]
        public string MXXH;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZYPH")]
        public string ZYPH;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BZGG")]
        public string BZGG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "CL")]
        public string CL;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XL")]
        public string XL;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "JSJG")]
        public string JSJG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XSE")]
        public string XSE;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BZ")]
        public string BZ;
    }
    /// <summary>
    /// This head and the JGB and NDSXMX heads map the same five elements in the same order, each as
    /// its own class, so a change to one is not picked up by the others.
    /// </summary>
    public class XfsYanSBBodyDataJYBDataHead
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "FBDM")]
        public string FBDM;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQS")]
        public string SKSSQS;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQZ")]
        public string SKSSQZ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "TBRQ")]
        public string TBRQ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "NSRMC")]
        public string NSRMC;
    }

    /// <summary>
    /// Schedule holding the FB067Row array; the XmlArrayItem name decides which rows this wrapper
    /// collects when a document is read.
    /// </summary>
    public class XfsYanSBBodyDataJYB
    {
        [XmlElement("DataHead", Form = XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataJYBDataHead DataHead;

        [XmlArray("DataRows", Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("FB067Row", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsYanSBBodyDataJYBDataRowsJYBRow[] DataRows;
    }

    /// <summary>
    /// Same field set and element names as the FB067 row type, used for the FB071 schedule.
    /// </summary>
    public class XfsYanSBBodyDataJGBDataRowsJGBRow
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "MXXH")]
        public string MXXH;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZYPH")]
        public string ZYPH;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BZGG")]
        public string BZGG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "CL")]
        public string CL;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XL")]
        public string XL;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "JSJG")]
        public string JSJG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XSE")]
        public string XSE;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BZ")]
        public string BZ;
    }
    public class XfsYanSBBodyDataJGBDataHead
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "FBDM")]
        public string FBDM;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQS")]
        public string SKSSQS;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQZ")]
        public string SKSSQZ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "TBRQ")]
        public string TBRQ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "NSRMC")]
        public string NSRMC;
    }

    /// <summary>
    /// Schedule holding the FB071Row array under its own DataRows wrapper.
    /// </summary>
    public class XfsYanSBBodyDataJGB
    {
        [XmlElement("DataHead", Form = XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataJGBDataHead DataHead;

        [XmlArray("DataRows", Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("FB071Row", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsYanSBBodyDataJGBDataRowsJGBRow[] DataRows;
    }
    /// <summary>
    /// Row of the FB074 schedule with ten elements, of which only CL, XL, XSE and BZ also appear in
    /// the FB067 and FB071 rows.
    /// </summary>
    public class XfsYanSBBodyDataNDSXMXDataRowsNDSXMXRow
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XH")]
        public string XH;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "JYTBZSPTM")]
        public string JYTBZSPTM;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "JYPHGG")]
        public string JYPHGG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "CL")]
        public string CL;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XL")]
        public string XL;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XSJG")]
        public string XSJG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "TBJG")]
        public string TBJG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XFSJSJG")]
        public string XFSJSJG;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XSE")]
        public string XSE;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BZ")]
        public string BZ;
    }
    public class XfsYanSBBodyDataNDSXMXDataHead
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "FBDM")]
        public string FBDM;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQS")]
        public string SKSSQS;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SKSSQZ")]
        public string SKSSQZ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "TBRQ")]
        public string TBRQ;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "NSRMC")]
        public string NSRMC;

    }

    /// <summary>
    /// Schedule holding the FB074Row array.
    /// </summary>
    public class XfsYanSBBodyDataNDSXMX
    {
        [XmlElement("DataHead", Form = XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataNDSXMXDataHead DataHead;

        [XmlArray("DataRows", Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("FB074Row", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsYanSBBodyDataNDSXMXDataRowsNDSXMXRow[] DataRows;

    }

    /// <summary>
    /// One detail row; YNSE keeps its short element name as its field name. The SL tag is bound
    /// here to Quantity but in the SB057 main row to TaxRate, so the element name alone does not
    /// fix what a value means.
    /// </summary>
    public class XfsYanSBBodyDatamxRow
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZSXMDM")]
        public string TaxItemCode;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZSPMDM")]
        public string TaxItemGoodsCode;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ZSPMMC")]
        public string TaxItemGoodsName;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "JLDW")]
        public string MeasurementUnit;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "SL")]
        public string Quantity;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XSSL")]
        public string SoldQuantity;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "XSE")]
        public string SalesAmount;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "YNSE")]
        public string YNSE;
    }

    /// <summary>
    /// Single summary row whose nine values are independent strings; no balance between opening,
    /// current and closing amounts is checked here.
    /// </summary>
    public class XfsYanSBBodyDataZbRow
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQZYKCSE")]
        public string CurrentCreditableTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQQTKCSE")]
        public string CurrentOtherDeductibleTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQJMSE")]
        public string CurrentReductionTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "QCWJSE")]
        public string OpeningUnpaidTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQJNQQYNSE")]
        public string CurrentPaidPriorPeriodTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQYJSE")]
        public string CurrentPrepaidTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQYBTSE")]
        public string CurrentRefundTax;


        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "QMWJSE")]
        public string ClosingUnpaidTax;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "BQSJYNSE")]
        public string CurrentActualTaxPayable;
    }

    /// <summary>
    /// Holds at most one summary row under a DatazbRow element, since the field is not an array.
    /// </summary>
    public class TaxSummary
    {
        [XmlElement("DatazbRow", Form = XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataZbRow Row;
    }

    /// <summary>
    /// XmlElement on an array field writes the rows as repeated DatamxRow elements directly inside
    /// this element, with no DataRows wrapper as the schedules above use. A null or empty array
    /// writes no rows.
    /// </summary>
    public class XfsYanSBBodyDatamx
    {
        [XmlElement("DatamxRow", Form = XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDatamxRow[] Rows;
    }
}
