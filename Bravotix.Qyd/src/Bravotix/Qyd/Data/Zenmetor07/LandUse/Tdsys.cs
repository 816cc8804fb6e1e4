/*
 * Maps a land-use tax return to XML for XmlSerializer: Tdsys is the root, holding a header, a body
 * and a CASign block, and the body holds a data head plus two row tables. The root is written as a
 * Tdsys element in no namespace, and the row classes use XmlElement to give their English-named
 * fields the short element names the file uses. Every value, including areas, rates and amounts,
 * is carried as a string, so nothing here parses or checks numbers.
 */
using System;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07.LandUse
{
    /// <summary>
    /// 土地使用税--申报表
    /// </summary>
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Tdsys
    {
        public TdsysHead Head;
        public TdsysBody Body;
        public CASign CASign;
    }

    /// <summary>
    /// 申报表主体
    /// </summary>
    public class TdsysBody
    {
        public TdsysBodyDataHead DataHead;
        /// <summary>
        /// Tax rows are wrapped in an SB017 element with one row element per entry, so two entries
        /// serialize as
        /// &lt;SB017&gt;&lt;row&gt;…&lt;/row&gt;&lt;row&gt;…&lt;/row&gt;&lt;/SB017&gt;; a null
        /// array writes no SB017 element at all.
        /// </summary>
        [XmlArray("SB017"), XmlArrayItem("row")]
        public TaxRow[] TaxRows;
        [XmlArray("FB144"), XmlArrayItem("row")]
        public DeductionRow[] DeductionRows;
    }

    /// <summary>
    /// 应纳税额明细
    /// </summary>
    public class TaxRow
    {
        /// <summary>
        /// Renaming a field leaves the XML unchanged, because the attribute fixes the element name;
        /// editing the attribute string changes both the element written and the one read back.
        /// </summary>
        [XmlElement("sbmxXh")]
        public string Index;

        [XmlElement("tddjxh")]
        public string ID;

        [XmlElement("zddh")]
        public string LandID;

        [XmlElement("tddjDm")]
        public string LandClass;

        [XmlElement("zsxmDm")]
        public string TaxTypeCode;

        [XmlElement("zspmDm")]
        public string TaxCode;

        [XmlElement("dwsJe")]
        public string Rate;

        [XmlElement("tdmj")]
        public string LandArea;

        [XmlElement("jncsSl")]
        public string Monthes;

        [XmlElement("sfssqQ")]
        public string BeginDate;

        [XmlElement("sfssqZ")]
        public string EndDate;

        [XmlElement("bqyjseJe")]
        public string TaxDue;

        [XmlElement("jmseJe")]
        public string Deduction;

        [XmlElement("yinseJe")]
        public string PriorPayment;

        [XmlElement("bqybtseJe")]
        public string BalanceDue;

        /// <summary>
        /// Declared last, so its element comes after bqybtseJe; XmlSerializer writes elements in
        /// field declaration order.
        /// </summary>
        [XmlElement("ystdmj")]
        public string TaxableLandArea;
    }

    /// <summary>
    /// 减免税额明细
    /// </summary>
    public class DeductionRow
    {
        [XmlElement("sbmxXh")]
        public string Index;

        /// <summary>
        /// Uses the tddjxh element name, as TaxRow.ID does, though the field is named differently
        /// here.
        /// </summary>
        [XmlElement("tddjxh")]
        public string RegistIndex;

        [XmlElement("sfssqQ")]
        public string BeginDate;

        [XmlElement("sfssqZ")]
        public string EndDate;

        [XmlElement("zbjmxzdm")]
        public string DeductionCode;

        [XmlElement("zbjmxzmc")]
        public string DeductionName;

        [XmlElement("jmstdmj")]
        public string LandArea;

        [XmlElement("tddjDm")]
        public string LandClass;

        [XmlElement("dwsJe")]
        public string Rate;

        [XmlElement("jmseJe")]
        public string Deduction;
    }

    /// <summary>
    /// 主体头定义
    /// </summary>
    public class TdsysBodyDataHead
    {
        /// <summary>
        /// Without attributes, each field is written as an element named exactly as the field.
        /// </summary>
        public string NSRNM;
        public string NSRSBH;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string DH;
        public string LXR;
        public string KHYH;
        public string KHZH;
        public string TDXZ;
        public string ZGJ;
        public string ZGGS;
        public string CWFZR;
        public string TBR;
    }

    /// <summary>
    /// 表头定义
    /// </summary>
    public class TdsysHead
    {
        /// <summary>
        /// It has the same fields in the same order as ZenmetorHead, but it is a separate type, so a
        /// change to one does not reach the other.
        /// </summary>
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
}
