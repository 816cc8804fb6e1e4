/*
 * Declares XmlSerializer mappings for a filing header and a body of up to five optional sections.
 * These are a Datazb array of FB201 ZbRow items and four tables, each pairing a DataHead with a
 * datarows list of rows. All values are strings, so the serializer copies text verbatim and does
 * no numeric parsing or formatting. Codes, dates and amounts therefore arrive exactly as the
 * caller wrote them.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB054
{
    /// <summary>
    /// Each explicit element name equals its field name, so renaming a field here leaves the XML
    /// unchanged. A null field is omitted on write, while an empty string writes an empty element.
    /// </summary>
    public class Head
    {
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
    /// Field and element names differ: LineNo is written as HC_XH, ItemCode as ZSPMDM, ItemName as
    /// ZSPMMC and CurrentPeriodAmount as BQFSS. The other row types in this file reuse HC_XH and
    /// BQFSS for the same two fields.
    /// </summary>
    public class JzyRow
    {
        [System.Xml.Serialization.XmlElementAttribute("HC_XH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LineNo;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ItemCode;

        [System.Xml.Serialization.XmlElementAttribute("ZSPMMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ItemName;

        [System.Xml.Serialization.XmlElementAttribute("BQFSS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentPeriodAmount;
    }

    /// <summary>
    /// These fields have no attributes, so each element is named after its field. Renaming a field
    /// here changes the XML, and existing documents would no longer fill that field.
    /// </summary>
    public class DataHead
    {
        public string FBDM;

        public string SKSSQ;

        public string TBRQ;

        public string NSRMC;

        public string NSRNM;
    }

    public class Datajzy
    {
        public DataHead DataHead;

        /// <summary>
        /// The array sits inside one datarows element, which holds one jzyRow element per item. A
        /// null array writes no datarows element at all, and an empty array writes an empty one.
        /// Reading a document without datarows leaves DataRows null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("jzyRow", Type = typeof(JzyRow))]
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        public JzyRow[] DataRows;
    }

    public class JdyRow
    {
        [System.Xml.Serialization.XmlElementAttribute("HC_XH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LineNo;

        [System.Xml.Serialization.XmlElementAttribute("BQFSS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentPeriodAmount;
    }

    public class Datajdy
    {
        public DataHead DataHead;

        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        [System.Xml.Serialization.XmlArrayItemAttribute("jdyRow", Type = typeof(JdyRow))]
        public JdyRow[] DataRows;
    }

    public class GyzzyRow
    {
        [System.Xml.Serialization.XmlElementAttribute("HC_XH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LineNo;

        [System.Xml.Serialization.XmlElementAttribute("CPDM", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ProductCode;

        [System.Xml.Serialization.XmlElementAttribute("CPMC", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ProductName;

        [System.Xml.Serialization.XmlElementAttribute("BQFSS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentPeriodAmount;
    }

    public class Datagyzzy
    {
        public DataHead DataHead;

        /// <summary>
        /// XML names are case-sensitive, so rows here must be named GyzzyRow with a capital G,
        /// unlike jdyRow and zzsRow. A row under any other name is skipped on read.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        [System.Xml.Serialization.XmlArrayItemAttribute("GyzzyRow", Type = typeof(GyzzyRow))]
        public GyzzyRow[] DataRows;
    }

    public class VatRow
    {
        [System.Xml.Serialization.XmlElementAttribute("HC_XH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LineNo;

        [System.Xml.Serialization.XmlElementAttribute("BQFSS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrentPeriodAmount;
    }

    public class Datazzs
    {
        public DataHead DataHead;

        /// <summary>
        /// VatRow items travel as zzsRow, so the type name never appears in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("zzsRow", Type = typeof(VatRow))]
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        public VatRow[] DataRows;
    }

    /// <summary>
    /// Every section starts null and stays null when its element is absent from the input, so
    /// readers must check each one before use. A null section is not written.
    /// </summary>
    public class Body
    {
        /// <summary>
        /// This array has no array attributes, so its items are wrapped in a Datazb element named
        /// after the field. Item element names follow ZbRow's own mapping.
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.FB201.ZbRow[] Datazb= null;

        public Datazzs Datazzs = null;

        public Datagyzzy Datagyzzy = null;

        public Datajdy Datajdy = null;

        public Datajzy Datajzy = null;
    }
}
