/*
 * Defines the XML-serializable shape of ResourceTaxReport: a root with a Head record and a Body
 * holding a TypeCylHead and a DataRows array. Unlike the sibling report bodies, this body has no
 * DataXj record. All values are strings mapped to same-named child elements.
 */
using System.Xml.Serialization;
using System.Xml;

namespace Bravotix.Qyd.Data.Zenmetor.Cyl 
{
    public class ResourceTaxReport {
        
        public TypeHead Head;
        
        public TypeBody Body;
    }

    public class TypeHead {
        
        public string NSRSBH;
        
        public string NSRMC;
        
        public string SBBDM;
        
        public string SBBMC;
        
        public string SBBLX;
        
        public string SBNY;
        
        public string SSQS;
        
        public string SSQZ;
        
        public string SBRQ;
        
        public string ZSXMDM;
        
        public string ZSXMMC;
        
        public string SE;
    }

    /// <summary>
    /// Row type of DataRows, written as Row elements. Fields left null are omitted.
    /// </summary>
    public class TypeCylXm {
        
        public string XH;
        
        public string ZSPMDM;
        
        public string ZSPMMC;
        
        public string CYLDM;
        
        public string XSE;
        
        public string ZSL;
        
        public string BJSBE;
        
        public string BJHDE;
        
        public string BJYNE;
    }

    public class TypeCylHead {
        
        public string NSRNM;
        
        public string NSRSBH;
        
        public string SWGLM;
        
        public string ZCLX;
        
        public string DZ;
        
        public string KHYH;
        
        public string KHZH;
        
        public string CWFZR;
        
        public string TBR;
        
        public string YZBM;
        
        public string DH;
    }

    public class TypeBody {
        
        public TypeCylHead DataHead;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeCylXm[] DataRows;
    }
}
