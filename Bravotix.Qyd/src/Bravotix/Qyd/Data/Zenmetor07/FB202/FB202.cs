/*
 * Maps a report document to XML through XmlSerializer: the root NSRXXQRBHBCSJ holds Head, Body and
 * CASign elements in that order. Body pairs a DataHead header with Datazzs, whose rows are nested
 * under a datarows wrapper as zzsRow elements. Head, Body and DataHead reuse the class names of
 * the sibling report namespaces, so each namespace keeps its own copy and editing one DataHead
 * leaves the others as they are.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB202
{
    /// <summary>
    /// The root element takes the class name and no namespace. IsNullable = false means a null root
    /// is not written as an xsi:nil element.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class NSRXXQRBHBCSJ
    {
        public Head Head;
        public Body Body;
        public CASign CASign;

    }

    /// <summary>
    /// All twelve header fields, SE included, are strings, so whatever they hold is written and
    /// read as text with no parsing or range check here.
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
    /// A row carries only HC_XH and BQFSS. A row missing either element still deserializes, with
    /// that field null.
    /// </summary>
    public class ZzsRow
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HC_XH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQFSS;
    }

    public class Body
    {
        public DataHead DataHead;
        public Datazzs Datazzs;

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

    public class Datazzs
    {
        /// <summary>
        /// The array is wrapped in a lower-case datarows element, and each item is a zzsRow
        /// element. Both names are case-sensitive and differ from the C# names, so input that uses
        /// DataRows or ZzsRow leaves the rows unread.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        [System.Xml.Serialization.XmlArrayItemAttribute("zzsRow", typeof(ZzsRow))]
        public ZzsRow[] DataRows;
    }
}
