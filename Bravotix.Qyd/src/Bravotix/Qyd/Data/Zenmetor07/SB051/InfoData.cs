/*
 * Maps the Zzs document to objects for XmlSerializer. ValueAddedTax holds Head, Body and CASign,
 * and its body nests a ZzsBodyDataHead and a DataRows list of <Row> items of type
 * ZzsBodyDataRowsRow. Unlike the Xfs and Ccs roots, ValueAddedTax names itself through XmlType
 * rather than XmlRoot, so no root namespace or nullability is declared here. The namespace keeps
 * ZzsHead and ZzsBodyDataHead apart from the same-shaped types of the other returns.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB051 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlType sets the XML type name to Zzs. When the class is serialized as the root without an
    /// XmlRoot attribute, that type name is used for the root element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("Zzs")]
    public class ValueAddedTax {
        
        /// <summary>
        /// Head, Body and CASign carry no attributes, so their elements take the field names and
        /// are written in this order.
        /// </summary>
        public ZzsHead Head;
        
        public ValueAddedTaxBody Body;
        
        public CASign CASign;
    }
    
    /// <summary>
    /// Holds the same twelve string elements, in the same order, as XfsHead and both CcsHead
    /// classes, but is declared separately. A change to one header layout does not carry over to
    /// the others.
    /// </summary>
    public class ZzsHead {
        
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
    /// One &lt;Row&gt; of the DataRows list. All fields are strings and are written in declaration
    /// order.
    /// </summary>
    public class ZzsBodyDataRowsRow {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJLX;
        
        /// <summary>
        /// Has no XmlElement attribute, but as a public field it is still written as an element
        /// named YJLXMC. With no namespace set on these types, its default form yields the same
        /// unprefixed element as its neighbours.
        /// </summary>
        public string YJLXMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HWMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GZXH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW;
        
        /// <summary>
        /// SHUL here and SL below are different elements. A value set on the wrong field is written
        /// under the other name.
        /// </summary>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SHUL;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DJ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }
    
    /// <summary>
    /// Maps Body/DataHead. It has the same ten elements as the DataHead types of the Xfs and Ccs
    /// returns.
    /// </summary>
    public class ZzsBodyDataHead {
        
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
    /// Unlike ConsumptionTaxBody, this body has no subtotal section, so only DataHead and the
    /// DataRows list are written.
    /// </summary>
    public class ValueAddedTaxBody {
        
        [XmlElementAttribute("DataHead", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZzsBodyDataHead DataHead;
        
        /// <summary>
        /// A null DataRows omits the &lt;DataRows&gt; wrapper entirely, while an empty array writes
        /// an empty wrapper.
        /// </summary>
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Row", typeof(ZzsBodyDataRowsRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ZzsBodyDataRowsRow[] DataRows;
    }
}
