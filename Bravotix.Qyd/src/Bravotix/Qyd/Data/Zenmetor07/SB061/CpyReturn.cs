/*
 * Maps a declaration file with root element XfsCPYSB for XmlSerializer, using the same layout
 * pattern as the SB060 declaration: a root with Head, Body and CASign. Serial writes GB2312 XML
 * without default namespace declarations, and DeSerial casts whatever StaticLib.DeSerialize
 * returns. The remaining classes define the header and two attachment layouts whose row lists are
 * wrapped differently, plus a holder for a single stock row. Values are strings throughout and
 * pass through serialization unchanged.
 */
using System.Text;

namespace Bravotix.Qyd.Data.Zenmetor07.SB061
{
    using System.Xml.Serialization;
    using System.IO;
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07;

    [System.Xml.Serialization.XmlRootAttribute("XfsCPYSB", Namespace = "", IsNullable = false)]
    public class XfsCPYSB
    {

        [System.Xml.Serialization.XmlElementAttribute("Head", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpyReturnHeader Head;

        [System.Xml.Serialization.XmlElementAttribute("Body", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnBody Body;

        public CASign CASign;

        /// <summary>
        /// Overwrites filename with the serialized object, using this.GetType() so that derived
        /// types are written as themselves. The finally block closes the writer even if Serialize
        /// throws, which can leave a partially written file. If the gb2312 code page is
        /// unavailable, the writer is never created and nothing is written.
        /// </summary>
        public void Serial(string filename)
        {
            TextWriter txtWriter = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(this.GetType());
                txtWriter = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps the default xsi and xsd
                // declarations off the root element.
                ns.Add("", "");
                ser.Serialize(txtWriter, this, ns);
            }
            finally
            {
                if (txtWriter != null) txtWriter.Close();
            }
        }

        /// <summary>
        /// Sets dataobject to null, rather than throwing a cast exception, when the loaded object
        /// is null or is not an XfsCPYSB.
        /// </summary>
        public static void DeSerial(string fileName, out XfsCPYSB dataobject)
        {
            dataobject = StaticLib.DeSerialize(fileName, typeof(XfsCPYSB)) as XfsCPYSB;
        }
    }


    /// <summary>
    /// Uses the same element names as the SB060 head, but binds SSQS and SSQZ to TaxPeriodStart and
    /// TaxPeriodEnd. The XML is identical either way.
    /// </summary>
    public class CpyReturnHeader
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
        public string TaxPeriodStart;

        [System.Xml.Serialization.XmlElementAttribute("SSQZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxPeriodEnd;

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
    /// One row of the FB612 list. Each value is an optional string, and any left null is omitted
    /// from the output instead of being written as an empty element.
    /// </summary>
    public class XfsCPYSBBodyDataFB612DataRowsFB612Row
    {
        [System.Xml.Serialization.XmlElementAttribute("MXXH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MXXH;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [System.Xml.Serialization.XmlElementAttribute("CPYMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CPYMC;

        [System.Xml.Serialization.XmlElementAttribute("FPDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPDM;

        [System.Xml.Serialization.XmlElementAttribute("FPHM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;

        [System.Xml.Serialization.XmlElementAttribute("XL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XL;

        [System.Xml.Serialization.XmlElementAttribute("XSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;

        [System.Xml.Serialization.XmlElementAttribute("GHFNSRMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GHFNSRMC;

        [System.Xml.Serialization.XmlElementAttribute("GHFNSRSBH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GHFNSRSBH;

        [System.Xml.Serialization.XmlElementAttribute("BZ", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;
    }

    public class XfsCPYSBBodyDataFB612DataHead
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
    /// Attachment section with its own head and row list, using the same head shape as the SB060
    /// FB601 and FB600 heads.
    /// </summary>
    public class XfsCPYSBBodyDataFB612
    {

        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB612DataHead DataHead;

        /// <summary>
        /// Only XmlArrayItem is given, so the wrapper element takes the field name DataRows and
        /// each entry is written as FB064Row, a name unrelated to the class's FB612.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB064Row", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB612DataRowsFB612Row[] DataRows;
    }


    /// <summary>
    /// DataHead has no attribute, so it is written as an element named DataHead. The class carries
    /// two lists: DataRows, wrapped in DataRows with FB062Row items, and FBKCMX, wrapped in FBKCMX
    /// with FBKCMXRow items.
    /// </summary>
    public class XfsCPYSBBodyDataFB610
    {
        public FBDataHead DataHead;

        [System.Xml.Serialization.XmlArrayItemAttribute("FB062Row", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB610DataRowsFB610Row[] DataRows;

        [System.Xml.Serialization.XmlArrayAttribute("FBKCMX")]
        [System.Xml.Serialization.XmlArrayItemAttribute("FBKCMXRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB610FBKCMXRow[] FBKCMX;
    }


    /// <summary>
    /// Holds a single FBKCMXRow as a direct child element. XfsCPYSBBodyDataFB610 instead holds such
    /// rows as an array inside an FBKCMX wrapper, so the two classes produce differently nested XML
    /// for the same row type.
    /// </summary>
    public class CpyFb610StockList
    {
        [System.Xml.Serialization.XmlElementAttribute("FBKCMXRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB610FBKCMXRow StockRow;
    }

    /// <summary>
    /// Stock detail row. All four values are strings with no numeric checks, so the serializer
    /// writes whatever text they hold, and a null value drops its element.
    /// </summary>
    public class XfsCPYSBBodyDataFB610FBKCMXRow
    {

        [System.Xml.Serialization.XmlElementAttribute("DQCCL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentInventoryCost;

        [System.Xml.Serialization.XmlElementAttribute("DQYLTRSL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentTransferredQuantity;

        [System.Xml.Serialization.XmlElementAttribute("SL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Quantity;

        [System.Xml.Serialization.XmlElementAttribute("DQZYKCSNYYNSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentInputTaxOnStock;
    }
}
