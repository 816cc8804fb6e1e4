/*
 * Maps a report document rooted at NSRXXQRBHBCSJ, holding Head, Body and CASign, in a namespace of
 * its own so its types do not clash with the sibling reports' identical class names. Body pairs a
 * DataHead header with Datajzy, whose rows sit in a datarows wrapper as jzyRow elements. Each row
 * carries ZSPMDM and ZSPMMC between HC_XH and BQFSS, and all values are strings passed through
 * without checks.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB205
{
    /// <summary>
    /// Same root name and settings as the sibling reports, so the XML root alone does not show
    /// which of these classes should read a document.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class NSRXXQRBHBCSJ
    {
        public Head Head;
        public Body Body;
        public CASign CASign;
 

    }

    /// <summary>
    /// Header fields match the other Head classes in name and order. Each is Unqualified, so header
    /// elements carry no namespace.
    /// </summary>
    public class Head
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// Declaration order sets the element order within a jzyRow: HC_XH, ZSPMDM, ZSPMMC, then BQFSS.
    /// </summary>
    public class JzyRow
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HC_XH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQFSS;
    }
    /// <summary>
    /// 报表数据表头
    /// </summary>
    public class DataHead
    {
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRNM;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;
        /// <summary>
        /// 税务管理码
        /// </summary>
        public string SWGLM;
        /// <summary>
        /// 经济类型
        /// </summary>
        public string JJLX;
        /// <summary>
        /// 注册类型
        /// </summary>
        public string ZCLX;
        /// <summary>
        /// 地址
        /// </summary>
        public string DZ;
        /// <summary>
        /// 开户银行
        /// </summary>
        public string KHYH;
        /// <summary>
        /// 开户账号
        /// </summary>
        public string KHZH;
        /// <summary>
        /// 账簿凭证情况
        /// </summary>
        public string PZHJ;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;
    }

    /// <summary>
    /// DataHead comes before Datajzy in the output. DataHead's fields have no XmlElement
    /// attributes, so they use the default element form.
    /// </summary>
    public class Body
    {
        public DataHead DataHead;
        public Datajzy Datajzy;

    }


    public class Datajzy
    {
        /// <summary>
        /// Rows are written inside a lower-case datarows element, one jzyRow element per array
        /// entry. A null array produces no datarows element, and an empty one produces an empty
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        [System.Xml.Serialization.XmlArrayItemAttribute("jzyRow", typeof(JzyRow))]
        public JzyRow[] DataRows;
    }
}
