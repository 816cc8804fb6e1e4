/*
 * Describes one row of deduction amounts as a flat XmlSerializer mapping. Each public string field
 * becomes a child element whose name comes from its attribute, not from the field name. No logic
 * runs here: values pass through as text exactly as set, so any numeric formatting or checking has
 * to happen before serialization or after deserialization.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07.SB056
{
    /// <summary>
    /// XmlSerializer writes these elements in field declaration order, so moving a field changes
    /// the order of elements in the output. A field left null is omitted from the written XML, and
    /// an element that is absent on reading leaves its field null.
    /// </summary>
    public class TaxDeductionRow
    {
        /// <summary>
        /// Element names are fixed by the attributes, so the C# fields can be renamed without
        /// changing the XML. Changing an ElementName, however, stops files written earlier from
        /// filling that field.
        /// </summary>
        [XmlElement(ElementName = "LB")]
        public string Type;
        [XmlElement(ElementName = "HJ")]
        public string Total;
        [XmlElement(ElementName = "JMSDM")]
        public string DeductionCode;
        [XmlElement(ElementName = "XXWLQYJE")]
        public string SmallEnterprise;
        [XmlElement(ElementName = "JBZS")]
        public string HalvedSmallEnterprise;
        [XmlElement(ElementName = "GJFCGXHSQYJE")]
        public string HighTechEnterprise;
        [XmlElement(ElementName = "MZZZDFQYJE")]
        public string AutonomousRegionEnterprise;
        [XmlElement(ElementName = "QTZXYHJE")]
        public string OtherPolicies;
        [XmlElement(ElementName = "XSLGXJSQYJE")]
        public string SpecialEconomicZone;
        [XmlElement(ElementName = "JYXZZQY")]
        public string CultureInstitution;
        [XmlElement(ElementName = "DMQY")]
        public string AnimationCompany;
        [XmlElement(ElementName = "SZSSYZQY")]
        public string AffectedCompany;
        [XmlElement(ElementName = "SZNCXYS")]
        public string AffectedCooperatives;
        [XmlElement(ElementName = "SZCJJYQY")]
        public string AffectedEmploymentPromotingCompany;
        [XmlElement(ElementName = "XJFFQY")]
        public string TechnologicallyAdvancedServiceCompany;
        [XmlElement(ElementName = "XJKNDQXBQY")]
        public string NewCompanyInXinJiang;
        [XmlElement(ElementName = "XJKFQXBQY")]
        public string NewCompanyInXinJiangSpecialZone;
        /// <summary>
        /// From here on the attributes use the XmlElementAttribute form with a positional name,
        /// which maps exactly like the ElementName form above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("QTCYJYQY")]
        public string GroupEmploymentPromotingCompany;
        [System.Xml.Serialization.XmlElementAttribute("JCDLJYB")]
        public string ICManufacturerType1;
        [System.Xml.Serialization.XmlElementAttribute("JCDLJYEW")]
        public string ICManufacturerType2;
        [System.Xml.Serialization.XmlElementAttribute("JCDLTZC80Y")]
        public string ICManufacturerType3;
        [System.Xml.Serialization.XmlElementAttribute("JCDLXB")]
        public string NewICManufacturer;
        [System.Xml.Serialization.XmlElementAttribute("JCDLCDJCSJQY")]
        public string ImportantICManufacturer;
        [System.Xml.Serialization.XmlElementAttribute("RJQYFHTJ")]
        public string SoftwareCompany;
        [System.Xml.Serialization.XmlElementAttribute("RJQYGHBJZD")]
        public string ImportantSoftwareCompany;
        [System.Xml.Serialization.XmlElementAttribute("GLLCYQY")]
        public string WestEnterprise;
        [System.Xml.Serialization.XmlElementAttribute("ZBYPQY")]
        public string DisabledProductCompany;
        [System.Xml.Serialization.XmlElementAttribute("GJZZCXGXJSQY")]
        public string ZhongGuanCunEnterprise;
        [System.Xml.Serialization.XmlElementAttribute("XSGDQSSYHQY")]
        public string FavouredCompany;
        [XmlElement(ElementName = "HZQQY")]
        public string MordernServiceCompany;
        [XmlElement(ElementName = "QT1")]
        public string Other1;
        [XmlElement(ElementName = "QT2")]
        public string Other2;
    }
}
