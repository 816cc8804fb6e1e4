/*
 * Maps the Ccs document in its SB052 form. VehicleVesselTaxReturnA is the <Ccs> root with Head and
 * Body, and the body holds a CcsBodyDataHead plus a DataRows list of CcsBodyDataRowsRow items.
 * This root has no CASign field, so a CASign element in the input is ignored on reading and none
 * is written. The SB053 namespace declares types with the same names and the same <Ccs> root, so
 * the namespace alone decides which layout a serializer uses.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB052 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Uses the root name &lt;Ccs&gt; in no namespace, the same as VehicleVesselTaxReturnB. The
    /// root element of a document therefore does not tell the two layouts apart, and the caller
    /// chooses the layout by picking the serializer type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Ccs", Namespace="", IsNullable=false)]
    public class VehicleVesselTaxReturnA {
        
        public CcsHead Head;
        
        public CcsBody Body;
    }
    
    public class CcsHead {
        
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
    /// One &lt;Row&gt; item with fifteen string elements, far fewer than the SB053 row of the same
    /// class name. Elements of the wider SB053 row are ignored when read into this type.
    /// </summary>
    public class CcsBodyDataRowsRow {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SDRQS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SDRQZ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CJHM;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DJZHXSZSJ;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CLPH;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CZRS;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DW;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        /// <summary>
        /// This attribute is spaced differently from the others but sets the same unqualified form.
        /// NYNSE and YNSE are distinct elements.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NYNSE;

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YNSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MSE;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJSE;
    }
    
    public class CcsBodyDataHead {
        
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
    /// Neither member sets a Form, so both use the default. With no namespace declared, that gives
    /// the same unprefixed elements as the attributed members of the SB053 CcsBody.
    /// </summary>
    public class CcsBody {
        
        /// <summary>
        /// With no attribute, the element name still defaults to the field name DataHead.
        /// </summary>
        public CcsBodyDataHead DataHead;
        
        /// <summary>
        /// Without an XmlArray attribute the array is still wrapped: XmlSerializer writes a
        /// &lt;DataRows&gt; element named after the field, with one &lt;Row&gt; per entry.
        /// </summary>
        [XmlArrayItemAttribute("Row", typeof(CcsBodyDataRowsRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CcsBodyDataRowsRow[] DataRows;
    }
}
