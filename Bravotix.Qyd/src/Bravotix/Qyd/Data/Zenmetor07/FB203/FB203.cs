/*
 * Maps another report document with the same root name NSRXXQRBHBCSJ and the same Head, Body,
 * CASign layout as its siblings, but in its own namespace so the types stay separate. Body pairs a
 * DataHead header with Datagyzzy, whose rows sit in a datarows wrapper as GyzzyRow elements. Each
 * row adds a CPDM and CPMC pair to the HC_XH and BQFSS fields seen in the simpler row types, and
 * every value is a string.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB203
{
    /// <summary>
    /// Same root mapping as the other report namespaces: element NSRXXQRBHBCSJ, no namespace, and
    /// no xsi:nil for a null root. The root name alone does not tell these reports apart, so the
    /// caller chooses which type to deserialize with.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class NSRXXQRBHBCSJ
    {
        public Head Head;
        public Body Body;
        public CASign CASign;

    }

    /// <summary>
    /// Field list and order match the other Head classes, so headers written from either produce
    /// the same elements.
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
    /// CPDM and CPMC come between HC_XH and BQFSS in declaration order, which is the order their
    /// elements are written.
    /// </summary>
    public class GyzzyRow
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HC_XH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CPDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CPMC;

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
    /// DataHead is written before Datagyzzy; a member left null is omitted.
    /// </summary>
    public class Body
    {
        public DataHead DataHead;
        public Datagyzzy Datagyzzy;

    }


    public class Datagyzzy
    {
        /// <summary>
        /// Item elements here are GyzzyRow with a capital G, unlike the lower-case item names in
        /// sibling reports. XML names are case-sensitive, so input must use this exact spelling.
        /// The order of the two attributes has no effect.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("GyzzyRow", typeof(GyzzyRow))]
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        public GyzzyRow[] DataRows;
    }

}
