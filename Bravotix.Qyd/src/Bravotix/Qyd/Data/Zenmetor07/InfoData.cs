/*
 * Declares plain field containers that XmlSerializer maps to and from XML, with no logic of their
 * own. ConsumptionTax2 is the only root type here: it reads and writes an <Xfs> element in no
 * namespace. Its Head, Body and CASign children map to XfsHead, ConsumptionTaxBody and CASign, and
 * the body nests DataHead, a DataRows list of <Row> items and a DataXj section. ZDSYSBBody is a
 * separate body shape whose Datazb list carries BusinessTaxBodyRow items beside five single
 * sections. Every leaf value is a string, so amounts and dates pass through unparsed, and any
 * checking of their text happens outside these classes.
 */
namespace Bravotix.Qyd.Data.Zenmetor07 {
    using System.Xml.Serialization;

    /// <summary>
    /// One &lt;ZbRow&gt; item of ZDSYSBBody.Datazb. Each public field becomes a child element named
    /// exactly as the field and written in declaration order, so renaming or reordering a field
    /// changes the XML that is produced and the names that are matched on reading.
    /// </summary>
    public class BusinessTaxBodyRow {
        
        /// <summary>
        /// Unqualified form puts this element in no namespace, like every attributed element in
        /// this file. A null string is left out of the output, and an element missing from the
        /// input leaves the field null, so null means absent rather than empty text.
        /// </summary>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNBM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSRQS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSRQZ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZGBM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JTGSQK;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QYCWHSFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZZSJNFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XFSJNFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YYSJNFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QYSDSJNFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QYSDSYHZC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QYSDSGDSZSLSGX;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZZSCKTSFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GMYSGYQY;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZGRS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QNGZZE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QYZJZ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LRZE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SFXSZZSKDDMFWSSZC;
        
        /// <summary>
        /// The underscore is part of the element name. ZYYWSR_JE and LRZE_JE are matched character
        /// for character and are separate from LRZE above; a value placed in the wrong one lands in
        /// a different element.
        /// </summary>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZYYWSR_JE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LRZE_JE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJBNZYYWSR;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYJGNSSHJ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSJZZSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSJYYSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSJXFS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSJQYSDS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSJGRSDS;
    }
    
    /// <summary>
    /// Groups the Datazb row list with five further sections, one field each. Any section left null
    /// is omitted when written, and a section absent from the input stays null after reading.
    /// </summary>
    public class ZDSYSBBody {
        
        /// <summary>
        /// Datazb is written as a &lt;Datazb&gt; wrapper holding one &lt;ZbRow&gt; per array entry.
        /// A null array omits the wrapper, while an empty array writes an empty one. On reading, a
        /// missing wrapper leaves the field null and an empty wrapper gives an empty array.
        /// </summary>
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("ZbRow", typeof(BusinessTaxBodyRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public BusinessTaxBodyRow[] Datazb;
        
        /// <summary>
        /// These five fields carry no attributes, yet as public fields they are still serialized.
        /// Each becomes an element named after its field (Dataxxcjb, DataB2, DataB4, DataB5,
        /// DataB6), in this order, after Datazb.
        /// </summary>
        public FB206BodyDataxxcjbXxcjb Dataxxcjb;
        
        public ZDSYSBBodyDataB2FB042 DataB2;
        
        public ZDSYSBBodyDataB4FB044 DataB4;
        
        public ZDSYSBBodyDataB5FB046 DataB5;
        
        public ZDSYSBBodyDataB6FB045 DataB6;
    }
    
    /// <summary>
    /// Fixes the root element name to Xfs with an empty namespace. A serializer built for
    /// ConsumptionTax2 rejects a document whose root is any other element. IsNullable=false means a
    /// null instance is not written as an xsi:nil root.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Xfs", Namespace="", IsNullable=false)]
    public class ConsumptionTax2 {
        
        /// <summary>
        /// Head, Body and CASign have no attributes, so their elements are named after the fields
        /// and appear in this order under &lt;Xfs&gt;.
        /// </summary>
        public XfsHead Head;
        
        public ConsumptionTaxBody Body;
        
        public CASign CASign;
    }
    
    /// <summary>
    /// Header block of the Xfs document, holding twelve string elements. NSRSBH here and NSRSBH in
    /// XfsBodyDataHead are independent fields, and nothing in these classes copies one into the
    /// other.
    /// </summary>
    public class XfsHead {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }
    
    /// <summary>
    /// Maps the DataXj section. Its seven element names repeat the last seven fields of
    /// XfsBodyDataRowsRow, but no code here derives them from the rows. Whatever fills DataXj has
    /// to keep these values in step with DataRows itself.
    /// </summary>
    public class ConsumptionTaxBodySubtotal {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WGJGYNSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJDYS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJLJS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YIJDYS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YIJLJS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WJDYS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WJLJS;
    }
    
    /// <summary>
    /// One &lt;Row&gt; item inside DataRows. Every field is a string, so whatever text is assigned
    /// is written out exactly as given, with no number formatting applied.
    /// </summary>
    public class XfsBodyDataRowsRow {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WGJGYNSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJDYS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJLJS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YIJDYS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YIJLJS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WJDYS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WJLJS;
    }
    
    /// <summary>
    /// Maps the DataHead section of ConsumptionTaxBody. The same ten element names appear in
    /// ZzsBodyDataHead and in both CcsBodyDataHead types, but each type is declared separately and
    /// none is shared.
    /// </summary>
    public class XfsBodyDataHead {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZHJ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
    }
    
    /// <summary>
    /// Child order under &lt;Body&gt; is DataHead, then the DataRows wrapper, then DataXj,
    /// following the field declarations.
    /// </summary>
    public class ConsumptionTaxBody {
        
        /// <summary>
        /// The explicit name DataHead equals the field name, so it only restates the default.
        /// Changing the string would rename the XML element without renaming the field.
        /// </summary>
        [XmlElementAttribute("DataHead", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsBodyDataHead DataHead;
        
        /// <summary>
        /// DataRows is wrapped as &lt;DataRows&gt;, with one &lt;Row&gt; per entry.
        /// IsNullable=false on the item means no xsi:nil marker is used for items.
        /// </summary>
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Row", typeof(XfsBodyDataRowsRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public XfsBodyDataRowsRow[] DataRows;
        
        /// <summary>
        /// DataXj is a single element, not a list, holding one ConsumptionTaxBodySubtotal.
        /// </summary>
        [XmlElementAttribute("DataXj", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsumptionTaxBodySubtotal DataXj;
    }
}
