/*
 * Holds the XmlSerializer mapping for one report body: a Body that carries a DataHead header
 * followed by an array of ZbRow records. On writing, each public field becomes a child element
 * named after the field, with DataHead first and then the Datazb wrapper holding one element per
 * row. Every value is a plain string, so the serializer does no number or date checks and callers
 * do all formatting and parsing. A null field is left out of the output, and an element missing
 * from the input leaves its field null after reading.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB201
{
    /// <summary>
    /// One entry of Body.Datazb. The Unqualified form puts each child element in no namespace.
    /// Element names must match the incoming XML exactly, letter case included, or the value is
    /// silently left null.
    /// </summary>
    public class ZbRow
    {
        /// <summary>
        /// Fields are written in the order declared, so moving a field here moves its element in
        /// the produced XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCDZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCDZDHHM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JYDZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JYDZDHHM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YB;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JYFW;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KKYH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YHZH;

        /// <summary>
        /// This field has no XmlElement attribute. XmlSerializer still maps it to a KKYHJZH
        /// element, but with the default form rather than Unqualified, which can only differ when
        /// the surrounding element is in a namespace.
        /// </summary>
        public string KKYHJZH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRDBXM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRDBGDDH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRDBSJ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FRDBEMAIL;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SJJYZXM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJZGDDH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJZSJ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JYZEMAIL;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZRXM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZRGDDH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZRSJ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZREMAIL;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZYBSRYXM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSRYGDDH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSRYSJ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BSRYEMAIL;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SFDLJZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DLJZDWMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SFSYKJDSHXT;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJHSRJSFBA;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KUHSRJMCJBBH;

        /// <summary>
        /// SMR is the last element written for a row. Input elements whose names are not listed in
        /// this class have no field and are skipped when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SMR;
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
    /// Top-level container for this report's data, written as DataHead then Datazb. Unlike the
    /// sibling report bodies, the rows sit directly in an array field rather than in a separate
    /// Data class with a datarows wrapper.
    /// </summary>
    public class Body
    {
        /// <summary>
        /// 报表数据表头
        /// </summary>
        public DataHead DataHead;
        /// <summary>
        /// With no array attributes, XmlSerializer wraps the rows in a Datazb element and names
        /// each item ZbRow after its class, so renaming the class renames every row element. A null
        /// array writes no wrapper; an empty array writes an empty Datazb element.
        /// </summary>
        public ZbRow[] Datazb;
    }
}
