/*
 * Maps a report document rooted at NSRXXQRBHBCSJ with Head, Body and CASign elements, kept in its
 * own namespace beside the other reports of the same shape. Body pairs a DataHead header with
 * Datajdy, whose rows are nested in a datarows wrapper as jdyRow elements. Rows hold only HC_XH
 * and BQFSS, the same layout as the zzsRow rows but under different wrapper and item names, so the
 * two cannot be read with each other's classes.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB204
{
    /// <summary>
    /// Root element NSRXXQRBHBCSJ with no namespace; a null root is not written as xsi:nil.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class NSRXXQRBHBCSJ
    {
        public Head Head;
        public Body Body;
        public CASign CASign;

    }

    /// <summary>
    /// Same twelve string fields, in the same order, as the other report headers.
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
    /// Both values are strings. BQFSS is not parsed here, so an empty or non-numeric value passes
    /// through unchanged.
    /// </summary>
    public class JdyRow
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HC_XH;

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
    /// Written as DataHead then Datajdy; a null member produces no element.
    /// </summary>
    public class Body
    {
        public DataHead DataHead;
        public Datajdy Datajdy;
    }

    public class Datajdy
    {
        /// <summary>
        /// The wrapper name datarows and the item name jdyRow are lower-case and must match the XML
        /// exactly. A row element with another name is skipped, leaving an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("datarows")]
        [System.Xml.Serialization.XmlArrayItemAttribute("jdyRow", typeof(JdyRow))]
        public JdyRow[] DataRows;
    }
}
