namespace Bravotix.Qyd.Data.Zenmetor.CLSBDM {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("CLSBDM", Namespace="", IsNullable=false)]
    public class ClsbdmDocument {
        /// <remarks/>
        public TypeClsbdmHead DataHead;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ClsbdmRow", IsNullable=false)]
        public TypeClsbdmMx[] DataRows;
    }
    
    /// <remarks/>
    public class TypeClsbdmHead {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FBDM")]
        public string FormCode;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NSRMC")]
        public string TaxpayerName;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SSQX")]
        public string TaxPeriodRange;
    }
    
    /// <remarks/>
    public class TypeClsbdmMx {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("XH")]
        public string SequenceNo;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CPXH")]
        public string ProductModel;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JDCSBDM")]
        public string VehicleTaxCode;
    }
}
