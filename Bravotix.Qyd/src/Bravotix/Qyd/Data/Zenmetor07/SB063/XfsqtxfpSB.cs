/*
 * Defines the XML shape of a declaration body for XmlSerializer. XfsqtxfpSBBody is the entry point
 * and holds a taxpayer head, a repeated detail list, a single summary row, three attachment
 * sections and a deduction section. Each attachment section pairs a DataHead with a DataRows list.
 * For two of them, the element names written (DataFB065, DataFB066 and their row tags) differ from
 * the class names, so the attributes, not the types, fix the XML. Every value field declared in
 * these classes is a string, so amounts and dates pass through verbatim with no parsing or
 * formatting.
 */
using System.Xml.Serialization;
using Bravotix.Qyd.Data.Zenmetor07.SB061;
namespace Bravotix.Qyd.Data.Zenmetor07.SB063
{
    /// <summary>
    /// One row of the FB070 table. A field left null is not written, because XmlSerializer omits
    /// null elements that are not marked nullable, and an absent element reads back as null.
    /// </summary>
    public class XfsqtxfpSBBodyDataFB070DataRowsFB070Row
    {
        [XmlElement("MXXH",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MXXH;

        [XmlElement("ZSPMDM",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [XmlElement("ZSPMMC",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [XmlElement("SCSL",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCSL;

        [XmlElement("XSSL",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;

        [XmlElement("WTJGZJXSSL",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WTJGZJXSSL;

        [XmlElement("WTJGZJXSE",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WTJGZJXSE;

        [XmlElement("CKMSXSSL",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CKMSXSSL;

        [XmlElement("CKMSXSE",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CKMSXSE;
    }

    /// <summary>
    /// Head of the FB070 section. The FB630 and FB631 heads carry one SKSSQ field, but this one
    /// carries the pair SKSSQS and SKSSQZ, so the heads are not interchangeable.
    /// </summary>
    public class XfsqtxfpSBBodyDataFB070DataHead
    {
        [XmlElement("FBDM",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [XmlElement("SKSSQS",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQS;

        [XmlElement("SKSSQZ",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQZ;

        [XmlElement("TBRQ",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [XmlElement("NSRMC",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    public class XfsqtxfpSBBodyDataFB070
    {
        [XmlElement("DataHead",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB070DataHead DataHead;
        
        /// <summary>
        /// Writes a DataRows wrapper with one FB070Row element per entry. IsNullable=false makes
        /// the serializer skip null entries instead of emitting nil elements, so an array of 3 with
        /// one null entry produces 2 rows. A null array writes no DataRows element at all.
        /// </summary>
        [XmlArray("DataRows",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("FB070Row",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB070DataRowsFB070Row[] DataRows;
    }

    public class XfsqtxfpSBBodyDataFB631DataRowsFB631Row
    {
        /// <summary>
        /// With no name given, each element takes the field's own name, so XH is written as
        /// &lt;XH&gt;. Renaming a field therefore changes the XML.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YSXFPMC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZLB;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZLBMC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZHM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KPRQ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XFSSE;
    }

    public class XfsqtxfpSBBodyDataFB631DataHead
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    public class XfsqtxfpSBBodyDataFB631
    {
        [XmlElement("DataHead",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB631DataHead DataHead;
        
        /// <summary>
        /// There is no XmlArray attribute, so the wrapper element takes the field name DataRows.
        /// Each item is written as FB066Row rather than FB631Row, matching the DataFB066 name the
        /// body gives this section.
        /// </summary>
        [XmlArrayItem("FB066Row",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB631DataRowsFB631Row[] DataRows;
    }

    public class XfsqtxfpSBBodyDataFB630DataRowsFB630Row
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCKCYNE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQSHYNE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMKCYNE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQZYKCWTJGYNE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCKCMJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQGJMJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMKCMJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WGSL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQZYKCWGYNSE;
    }

    public class XfsqtxfpSBBodyDataFB630DataHead
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    public class XfsqtxfpSBBodyDataFB630
    {
        [XmlElement("DataHead",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB630DataHead DataHead;
        
        /// <summary>
        /// Same pattern as the FB631 section: the wrapper is DataRows and the items are FB065Row,
        /// matching the DataFB065 element the body uses for this class.
        /// </summary>
        [XmlArrayItem("FB065Row",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB630DataRowsFB630Row[] DataRows;
    }

    public class XfsqtxfpSBBodyDataMxRow
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YNSE;
    }

    public class XfsqtxfpSBBodyDataZbRow
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZYKCSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQTKCSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJMSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCWJSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJNQQYNSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYBTSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMWJSE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSJYNSE;
    }

    public class XfsqtxfpSBBodyDataZB
    {
        /// <summary>
        /// This is a single object, not an array, so the Datazb element contains at most one
        /// DatazbRow.
        /// </summary>
        [XmlElement("DatazbRow",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataZbRow zbRow;
    }

     public class XfsqtxfpSBBodyDataMX
    {
        /// <summary>
        /// XmlElement on an array flattens it: each entry becomes a DatamxRow directly under
        /// Datamx, with no DataRows wrapper, unlike the attachment sections. Two entries give two
        /// sibling DatamxRow elements.
        /// </summary>
        [XmlElement("DatamxRow",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataMxRow[] mxRow;
    }

    public class XfsqtxfpSBBodyDataHead
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DH;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSHLND;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSSCJYRQ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBR;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DLSBR;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
    }

    /// <summary>
    /// Root of the body. XmlSerializer writes the sections in the order the fields are declared, so
    /// moving a field changes the element order in the output.
    /// </summary>
    public class XfsqtxfpSBBody
    {
        [XmlElement("DataHead",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataHead DataHead;
        [XmlElement("Datamx",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataMX Datamx;
        [XmlElement("Datazb",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataZB Datazb;
        /// <summary>
        /// The FB630 class is written under the element name DataFB065, and the FB631 class two
        /// lines below under DataFB066. Reading XML back matches on these element names, not on the
        /// class names.
        /// </summary>
        [XmlElement("DataFB065",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB630 DataFB630;
        [XmlElement("DataFB066",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB631 DataFB631;
        [XmlElement("DataFB070",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsqtxfpSBBodyDataFB070 DataFB070;
        /// <summary>
        /// The deduction section's type is imported from the SB061 namespace. This attribute sets
        /// only the element name DataFBJM and, unlike the other sections, leaves the form at its
        /// default.
        /// </summary>
        [XmlElement("DataFBJM")]
        public Deduction Deduction;
    }
}
