/*
 * Maps the SB053 layout of the <Ccs> document. VehicleVesselTaxReturnB carries Head, Body and
 * CASign, and its body nests a CcsBodyDataHead and a DataRows list of CcsBodyDataRowsRow items.
 * Its types share class names and the root element with those in SB052, but this layout adds
 * CASign and a much wider row. Code that handles both layouts refers to each through its
 * namespace.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB053 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Uses the same &lt;Ccs&gt; root name as VehicleVesselTaxReturnA. On reading, the chosen
    /// serializer type alone decides which fields get filled, and elements this type lacks are
    /// ignored.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Ccs", Namespace="", IsNullable=false)]
    public class VehicleVesselTaxReturnB {
        
        public CcsHead Head;
        
        public CcsBody Body;
        
        /// <summary>
        /// CASign is written after Body because fields are serialized in declaration order.
        /// </summary>
        public CASign CASign;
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
    /// Unlike the other row classes, no field here carries an XmlElement attribute. Each public
    /// field is still written as an element named after it, in declaration order, and with no
    /// namespace declared none of these elements has a prefix.
    /// </summary>
    public class CcsBodyDataRowsRow {

        public string XH;
        
        public string SDRQS;
        
        public string SDRQZ;
        
        public string ZJLX;
        
        public string ZJLXMC;
        
        public string ZJHM;
        
        public string MC;
        
        /// <summary>
        /// Underscore names such as XZQHXQ_DM and XZQHXQ_MC are matched exactly, character for
        /// character.
        /// </summary>
        public string XZQHXQ_DM;
        
        public string XZQHXQ_MC;
        
        public string CCDJDZ;
        
        public string CCDJRQ;
        
        public string ZSPMDM;
        
        public string ZSPMMC;
        
        public string CJHM;
        
        public string CLPH;
        
        public string CZRS;
        
        public string DW;
        
        public string SL;
        
        public string NYNSE;
        
        public string YNSE;
        
        /// <summary>
        /// YINSE and YNSE differ by one letter but map to separate elements. A typo in either name
        /// moves the value to a different element on writing, or drops it on reading.
        /// </summary>
        public string YINSE;
        
        public string YNSKPZHM;
        
        public string MSE;
        
        public string YJSE;
        
        public string BDQRM;
        
        public string BDH;
        
        public string BDQQ;
        
        public string BDZQ;
        
        public string QDRQ;
        
        public string FDJHM;
        
        public string PPXH;
        
        public string JDCZL;
        
        public string JSDW;
        
        public string JSDWSL;
        
        public string JMXZDM;
        
        public string JMSZMH;
        
        public string WSPZH;
        
        public string KJSWJG;
        
        public string NSRJJDSXX;
        
        public string WNBJSE;
        
        public string ZNJ;
        
        public string SYXZ;
        
        public string RLZL;
        
        public string PQL;
    }
    
    /// <summary>
    /// Declares the same ten DataHead elements as the other returns' head types, each with
    /// unqualified form.
    /// </summary>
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
    /// Same shape as the SB052 CcsBody, but here both members state their element names and forms
    /// explicitly.
    /// </summary>
    public class CcsBody {
        
        [XmlElementAttribute("DataHead", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CcsBodyDataHead DataHead;
        
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Row", typeof(CcsBodyDataRowsRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CcsBodyDataRowsRow[] DataRows;
    }
}
