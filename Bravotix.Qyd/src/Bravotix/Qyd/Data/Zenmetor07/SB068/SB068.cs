/*
 * Defines the XML layout of a filing body for XmlSerializer. XfsjyxfpSBBody nests a taxpayer head,
 * a Datamx block of repeated DatamxRow items and a Datazb block holding one DatazbRow. It also
 * nests a DataFB073 block, which has its own head and a list of FB073Row entries, and a DataFBJM
 * block typed from the SB061 namespace. Every value is a public string or a nested object, so text
 * passes through unparsed. Unqualified form keeps child elements free of a namespace qualifier.
 */
using Bravotix.Qyd;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.SB068
{
    /// <summary>
    /// One line of the Datamx block. Each field becomes a child element named exactly after the
    /// field, so renaming a field changes both the XML written and the XML accepted.
    /// </summary>
    public class ConsumptionInvoiceItemRow
    {
        
        /// <summary>
        /// Child elements are emitted in field declaration order, so reordering fields reorders the
        /// XML. A null string field is left out rather than written as an empty element.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;

        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YNSE;
    }

    /// <summary>
    /// Summary line of the Datazb block, with the same one-string-per-element layout as the item
    /// row.
    /// </summary>
    public class ConsumptionInvoiceSummaryRow
    {

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZYKCSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQTKCSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJMSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCWJSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJNQQYNSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYBTSE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMWJSE;
    }

    public class ConsumptionInvoiceSummary
    {

        /// <summary>
        /// Only one DatazbRow is held here, unlike the item list, which is an array. The XML name
        /// comes from the attribute, not from the field name zbRow.
        /// </summary>
        [XmlElement("DatazbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsumptionInvoiceSummaryRow zbRow;
    }


    public class ConsumptionInvoiceItems
    {

        /// <summary>
        /// XmlElement on an array writes each entry as a DatamxRow directly inside Datamx, with no
        /// extra wrapper element. A null or empty array leaves Datamx with no rows.
        /// </summary>
        [XmlElement("DatamxRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsumptionInvoiceItemRow[] mxRow;
    }


    public class XfsjyxfpSBBodyDataHead
    {

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBR;
    }

    /// <summary>
    /// One FB073Row entry of the DataFB073 block. Its XSSL and XSE elements share names with the
    /// Datamx row but belong to a separate type.
    /// </summary>
    public class XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string XH;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string JYTBZSPTM;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string JYPHGG;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string JYLB;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string JYLX;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string XSJG;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string XSSL;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string XSE;
        
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string BZ;
    }

    public class XfsYanSBBodyDataYFSXMXDataHead
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQS;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQZ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;


    }


    public class XfsYanSBBodyDataYFSXMX
    {
        [XmlElement("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataYFSXMXDataHead DataHead;

        /// <summary>
        /// XmlArray supplies the DataRows wrapper, and XmlArrayItem names each entry FB073Row. With
        /// IsNullable false, null entries get no xsi:nil marker.
        /// </summary>
        [XmlArray("DataRows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("FB073Row", typeof(XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow[] DataRows;

    }


    /// <summary>
    /// 消费税及附加税费申报表(一般所有企业)-1040-01
    /// </summary>
    public class XfsjyxfpSBBody
    {
        /// <summary>
        /// The body's elements come out in field order: DataHead, Datamx, Datazb, DataFB073, then
        /// DataFBJM.
        /// </summary>
        [XmlElement("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsjyxfpSBBodyDataHead DataHead;

        [XmlElement("Datamx", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsumptionInvoiceItems Datamx;

        [XmlElement("Datazb", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsumptionInvoiceSummary Datazb;

        /// <summary>
        /// The C# name DataYFSXMX never reaches the XML. The element is DataFB073, and that is the
        /// string a reader of this body has to match.
        /// </summary>
        [XmlElement("DataFB073", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsYanSBBodyDataYFSXMX DataYFSXMX;

        /// <summary>
        /// 减免
        /// </summary>
        [XmlElement("DataFBJM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB061.Deduction Deduction;
    }

}
