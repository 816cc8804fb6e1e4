/*
 * Defines the XML-serializable shape of the CcsysMs05 report: a root with a Head record and a Body
 * holding a DataHead record, a DataRows array and a DataXj record, all with string values. No
 * methods are declared. With XmlSerializer defaults, each field becomes a child element named
 * after it, in declaration order.
 */
using System.Xml.Serialization;
using System.Xml;

namespace Bravotix.Qyd.Data.Zenmetor.CcsysMs05
{
    public class CcsysMs05 {
        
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
    /// Unlike the other report namespaces, the subtotal here carries MSJE instead of YNSE. It
    /// shares that element name with the row type.
    /// </summary>
    public class TypeDataXj {
        
        public string MSJE;
    }

    public class TypeCcsysMs05Zspm {
        
        public string XH;
        
        public string ZSPMDM;
        
        public string ZSPMMC;
        
        public string CLLBDM;
        
        public string CLLBMC;
        
        public string CLSBH;
        
        public string CLPH;
        
        public string KSSL;
        
        public string DWSE;
		
        public string MSJE;


    }

    public class TypeCcsysMs05Head {
        
        public string NSRMC;
        
        public string NSRSBH;
        
        public string DZ;
        
        public string YZBM;
        
        public string LXDH;
        
        public string SBMSLY;
        
        public string CWFZR;
        
        public string TBR;
        
        public string TBRQ;
    }

    public class TypeBody {
        
        public TypeCcsysMs05Head DataHead;
        
        /// <summary>
        /// Each row is written as a Row element inside DataRows. Null entries are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeCcsysMs05Zspm[] DataRows;
        
        public TypeDataXj DataXj;
    }
}
