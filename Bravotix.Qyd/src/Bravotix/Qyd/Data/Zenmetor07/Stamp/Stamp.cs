/*
 * Maps a stamp-tax return to XML with root element Yhssb, holding a header, a body and a CASign
 * block. The body carries two tables, Yhs2015Zb and Yhs2015Mx, each made of an FBDataHead2 data
 * head and a DataRows list of Row elements. All values are strings, written under the short
 * element names set by the attributes.
 */
using System;
using System.Xml.Serialization;
using Bravotix.Qyd.Data.Zenmetor07.SB055;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07.Stamp
{
    [XmlRoot("Yhssb")]
    public class Stamp
    {
        public YhsHead Head;
        public Body Body;
        public CASign CASign;
    }

    public class Body
    {
        /// <summary>
        /// XmlElement renames the element, so the Information field reads and writes a Yhs2015Zb
        /// element and Detail a Yhs2015Mx element.
        /// </summary>
        [XmlElement("Yhs2015Zb")]
        public Information Information;

        [XmlElement("Yhs2015Mx")]
        public Detail Detail;
    }

    public class Information
    {
        public FBDataHead2 DataHead;

        /// <summary>
        /// Entries go inside a DataRows wrapper, one Row element each; Information and Detail use
        /// the same wrapper and item names, so only the enclosing element tells their rows apart.
        /// </summary>
        [XmlArray("DataRows"), XmlArrayItem("Row")]
        public InformationRow[] InformationRows;
    }

    /// <summary>
    /// 印花税附表3 第1行数据
    /// </summary>
    public class InformationRow
    {
        [XmlElement("mc")]
        public string Name;

        [XmlElement("lx")]
        public string Type;

        [XmlElement("zclxDm")]
        public string RegisteredID;

        [XmlElement("hyDm")]
        public string IndustryCode;

        [XmlElement("sfzzlx")]
        public string IdentityType;

        [XmlElement("sfzzhm")]
        public string IdentityNumber;

        [XmlElement("lxfs")]
        public string ContactInfo;
    }

    public class Detail
    {
        public FBDataHead2 DataHead;

        [XmlArray("DataRows"), XmlArrayItem("Row")]
        public DetailRow[] DetailRows;
    }

    /// <summary>
    /// 印花税附表3 第1行数据
    /// </summary>
    public class DetailRow
    {
        [XmlElement("xh")]
        public string Index;

        [XmlElement("yspz")]
        public string TaxableDocument;

        [XmlElement("jsjehjs")]
        public string TaxableAmount;

        [XmlElement("hdyj")]
        public string VerificationBase;

        [XmlElement("hdbl")]
        public string VerificationRatio;

        [XmlElement("sysl")]
        public string Rate;

        [XmlElement("bqynse")]
        public string TaxDue;

        [XmlElement("bqyjse")]
        public string PriorPayment;

        [XmlElement("jmxzdm")]
        public string DeductionCode;

        [XmlElement("jme")]
        public string Deduction;

        [XmlElement("bqybtse")]
        public string BalanceDue;
    }
}
