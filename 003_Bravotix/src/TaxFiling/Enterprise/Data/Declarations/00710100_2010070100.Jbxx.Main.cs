namespace Bravotix.Qyd.Data.Zenmetor07 {
    using System.Xml.Serialization;
    using System.Xml;

    [XmlRootAttribute("FB152")]
    public class SupplementaryTaxForm
    {
        public ZenmetorHead Head;
        /// <summary>
        /// Rows are written inside a DataRows element, one DataRow each. A null array writes no
        /// DataRows element; an empty array writes an empty one.
        /// </summary>
        [XmlArrayAttribute("DataRows")]
        [XmlArrayItemAttribute("DataRow")]
        public FB152Row[] DataRows;
        public CASign CASign;
    }

    public class FB152Row
    {
        [XmlElement("MXXH")]
        public string DetailSequence;
        [XmlElement("ZSXM")]
        public string TaxItem;
        [XmlElement("ZSPM")]
        public string TaxCategory;
        [XmlElement("JSFS")]
        public string CalculationMethod;
        [XmlElement("JYZSXM")]
        public string ReducedTaxItem;
        [XmlElement("NSQX")]
        public string TaxPeriod;
        [XmlElement("SL")]
        public string Rate;
        [XmlElement("XFBZ")]
        public string ConsumptionFlag;
        [XmlElement("ZZSNSRLX")]
        public string VatTaxpayerType;
    }
}
