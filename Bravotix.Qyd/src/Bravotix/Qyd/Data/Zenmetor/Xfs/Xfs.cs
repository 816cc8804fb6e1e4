/*
 * Maps an XML return whose root element is Xfs onto classes for XmlSerializer. Head and Body carry
 * the return, and CASign is written as a child element of that name. Body splits into a DataHead,
 * a list of rows and a DataXj block. Every value is a string field written as an element of the
 * same name, and null fields are omitted. Unlike Yys and Zhsbb, this root has no Serial or
 * DeSerial method.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Xfs
{
    /// <summary>
    /// Xfsbb的根类
    /// </summary>
    [XmlRoot("Xfs")]
    public class Xfs
    {
        public TypeHead Head;
        public TypeBody Body;
        public CASign CASign;
    }

    public class TypeHead
    {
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

    public class TypeDataXj
    {
        public string WGJGYNSE;
        public string YJDYS;
        public string YJLJS;
        public string YIJDYS;
        public string YIJLJS;
        public string WJDYS;
        public string WJLJS;
    }

    public class TypeXfsZspm
    {
        public string XH;
        public string ZSPMDM;
        public string ZSPMMC;
        public string XSE;
        public string SL;
        public string WGJGYNSE;
        public string YJDYS;
        public string YJLJS;
        public string YIJDYS;
        public string YIJLJS;
        public string WJDYS;
        public string WJLJS;
    }

    public class TypeXfsHead
    {
        public string NSRNM;
        public string NSRSBH;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string KHYH;
        public string KHZH;
        public string PZHJ;
        public string CWFZR;
    }

    public class TypeBody
    {
        public TypeXfsHead DataHead;

        /// <summary>
        /// Wraps the rows in a DataRows element with one Row child each; a null array omits
        /// DataRows, and an empty one writes it with no children.
        /// </summary>
        [XmlArrayItem("Row", IsNullable = false)]
        public TypeXfsZspm[] DataRows;

        public TypeDataXj DataXj;
    }

}
