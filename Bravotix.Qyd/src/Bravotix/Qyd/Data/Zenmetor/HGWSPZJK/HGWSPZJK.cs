namespace Bravotix.Qyd.Data.Zenmetor.HGWSPZJK {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SCHEMA {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TAXPAYER")]
        public TAXPAYERType[] TAXPAYER;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NAME;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CHSNAME;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("SSSQ")]
        public string TaxPeriod;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("CRC")]
        public string Checksum;
    }
    
    /// <remarks/>
    public class TAXPAYERType {
        /// <remarks/>
        public RecordsType Records;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("SWSBH")]
        public string TaxRegistrationNo;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("NSRMC")]
        public string TaxpayerName;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("SBRQ")]
        public string ReturnDate;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RECORDCOUNT;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("CJLX")]
        public string CollectionType;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("CJRDM")]
        public string CollectorCode;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("CJRMC")]
        public string CollectorName;
    }
    
    /// <remarks/>
    public class RecordsType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public RecordType[] Record;
    }
    
    /// <remarks/>
    public class RecordType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("FPHM")]
        public string InvoiceNumber;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("TFRQ")]
        public string IssueDate;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("SE")]
        public string TaxAmount;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("JKKAMC")]
        public string PaymentAccountName;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("JKKADM")]
        public string PaymentAccountCode;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("BZ")]
        public string Remark;
    }
}
