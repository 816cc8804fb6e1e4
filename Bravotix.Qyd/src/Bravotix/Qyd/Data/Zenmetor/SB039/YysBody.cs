/*
 * Declares the XML shape of a business-tax return. YysBody gathers a taxpayer header, several
 * named sections and two attached schedules, each mapped to its own child element, so one
 * XmlSerializer pass reads or writes the whole return. FB039 and Deduction each pair a header
 * object with an array of rows, which the serializer writes as a wrapper element holding one child
 * per row. Every value is a string, so amounts, dates and codes pass through unparsed and
 * unchecked.
 */
using System;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.SB039
{
    #region ====大头数据===========

    /// <summary>
    /// Header block of the return. Each field becomes an element named exactly like the field, so
    /// renaming a field changes the XML.
    /// </summary>
    public class YysBodyDataHead
    {
        /// <summary>
        /// Unqualified form keeps this element free of a namespace prefix, and every header field
        /// repeats the setting.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM; //纳税人名称

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH; //纳税人识别号

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM; //税务管理码

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX; //经济类型

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ; //单位地址

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH; //开户银行

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH; //开户账号

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DH; //电话号码

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YZBM; //邮政编码

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMMC; //项目名称

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMDZ; //项目地址

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YB; //邮编

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBR; //填表人
    }

    #region 2009年发布数据
    public class FB039Head
    {
        public string FBDM;

        public string NSRMC; //纳税人名称（单位名称）

        public string SBQ; //申报期
    }

    public class FB039Row
    {
        public string XH; //序号

        public string ZSXMDM; //征收项目

        public string ZSXMMC;//征收项目名称

        public string ZSPMDM; //征收品目

        public string ZSPMMC;//征收品目名称

        public string JWDWMC; //交物单位名称

        public string HTMC; //合同名称

        public string HTJE; //合同金额

        public string RDJE; //认定金额

        public string MZYYE; //免征余额

        public string FPHM; //发票号码

        public string KPRQ; //开票日期
    }

    /// <summary>
    /// Written as a DataHead element followed by a DataRows wrapper. Because of the XmlArrayItem
    /// name, each row inside the wrapper is an element called FB039Rows, not FB039Row.
    /// </summary>
    public class FB039
    {
        public FB039Head DataHead;
        [XmlArrayItem("FB039Rows")]
        public FB039Row[] DataRows;
    }
    #endregion

    #endregion

    #region===================单位营业税申报表========================

    /// <summary>
    /// [Serializable] governs runtime serialization only. XmlSerializer ignores it and works from
    /// the public fields below.
    /// </summary>
    [Serializable]
    public class YysBody
    {
        [XmlElement("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public YysBodyDataHead DataHead;

        /// <summary>
        /// Written as a Datazb wrapper whose children are ZbRow elements. A null array is left out
        /// of the output.
        /// </summary>
        [XmlArrayItem("ZbRow")]
        public LedgerSummaryRow[] Datazb;

        [XmlElement("Datajt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TransportRevenueSection Datajt;

        [XmlElement("Datayl", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public YysBodyDatayl Datayl;

        [XmlElement("Datafw", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ServiceRevenueSection Datafw;

        [XmlElement("Datajz", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ComputationSection Datajz;

        [XmlElement("Datajcmx", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public YysBodyDatajcmx Datajcmx;

        [XmlElement("Datajcmxhz", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeductionSummarySection Datajcmxhz;

        [XmlElement("DataYSYJCQD", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InvoiceDeductionSection DataYSYJCQD;

        [XmlElement("Dataydnaqk", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PaymentAdjustmentSection Dataydnaqk;

        /// <summary>
        /// With no attribute, this schedule is read and written under the element name DataMzmx.
        /// </summary>
        public FB039 DataMzmx;

        /// <summary>
        /// The element is named Datajmsmx, not Deduction, so input XML must use that name for this
        /// schedule to be filled.
        /// </summary>
        [XmlElement("Datajmsmx")]
        public Deduction Deduction;
    }
    #endregion

    /// <summary>
    /// DataHead is typed from the Zenmetor07 namespace, so its element names come from that class
    /// rather than from YysBodyDataHead.
    /// </summary>
    public class Deduction
    {
        /// <summary>
        /// 单位抬头信息
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.FBDataHead DataHead;

        /// <summary>
        /// 单位明细数据
        /// </summary>
        [XmlArrayItem("JmsmxRow")]
        public DeductionRow[] DataRows;
    }

    /// <summary>
    /// Each XmlElement attribute maps an English field name to the short element name in the file;
    /// for example, Index is read from and written to XH. No conversion takes place, so Rate and
    /// the amount fields keep whatever text the source held.
    /// </summary>
    public class DeductionRow
    {
        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("XH")]
        public string Index;
        /// <summary>
        /// 征收品目代码
        /// </summary>
        [XmlElement("ZSPMDM")]
        public string Code;
        /// <summary>
        /// 减免性质代码
        /// </summary>
        [XmlElement("JMXZDM")]
        public string DeductionCode;

        /// <summary>
        /// 减免性质名称
        /// </summary>
        [XmlElement("JMXZMC")]
        public string DeductionName;

        /// <summary>
        /// 减免收入额
        /// </summary>
        [XmlElement("JMSSRJE")]
        public string Income;

        /// <summary>
        /// 税率
        /// </summary>
        [XmlElement("SL")]
        public string Rate;

        /// <summary>
        /// 减免税入额
        /// </summary>
        [XmlElement("JMSRJE")]
        public string Tax;

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("BZ")]
        public string Comment;
    }
}
