namespace Bravotix.Qyd.Data.Zenmetor.GrsdsSw {
    
    
    /// <remarks/>
    public class TypeGrsdsBody {
        /// <remarks/>
        public TypeGrsdsHead GrsdsDataHead;
        /// <remarks/>
        public TypeGrsdsDataXj GrsdsDataXj;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeDataTjRow[] GrsdsDataTj;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("GrsdsRow", IsNullable=false)]
        public TypeGrsdsMx[] GrsdsDataRows;
    }
}
