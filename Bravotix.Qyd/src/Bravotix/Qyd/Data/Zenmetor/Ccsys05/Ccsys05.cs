/*
 * Defines the XML-serializable shape of the Ccsys05 report. It has a root with a Head record and a
 * Body holding a DataHead record, a DataRows array and a DataXj record, and every value is a
 * string. No methods are declared here. Under XmlSerializer defaults, the root element is named
 * Ccsys05 and each field becomes a child element in declaration order.
 */
using System.Xml.Serialization;
using System.Xml;

namespace Bravotix.Qyd.Data.Zenmetor.Ccsys05
{
    public class Ccsys05 {
        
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

    public class TypeDataXj {
        
        public string YNSE;
    }

    /// <summary>
    /// Row type of DataRows. Fields left null are omitted from the XML rather than written empty.
    /// </summary>
    public class TypeCcsys05Zspm {
        
        public string XH;
        
        public string ZSPMDM;
        
        public string ZSPMMC;
        
        public string CLLBDM;
        
        public string CLLBMC;
        
        public string CLSBH;
        
        public string LZSJ;
        
        public string CLPH;
        
        public string KSSL;
        
        public string DWSE;
        public string YNSE;
    }

    public class TypeCcsys05Head {
        
        public string NSRMC;
        
        public string NSRSBH;
        
        public string DZ;
        
        public string YZBM;
        
        public string LXDH;
        
        public string KHYH;
        
        public string KHZH;
        
        public string CWFZR;
        
        public string TBR;
        
        public string TBRQ;
    }

    public class TypeBody {
        
        public TypeCcsys05Head DataHead;
        
        /// <summary>
        /// Each row is written as a Row element inside DataRows. Null entries are left out.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeCcsys05Zspm[] DataRows;
        
        public TypeDataXj DataXj;
    }
}
