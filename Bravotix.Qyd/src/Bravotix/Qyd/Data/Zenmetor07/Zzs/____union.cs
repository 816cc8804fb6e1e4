/*
 * Declares the attachment records that XmlSerializer maps for the Zzs namespace. TypeFj is the
 * container: each named slot holds one record, and each JB slot holds a repeated list of records
 * of the same shape. The record classes declared here keep every value as a string, so reading or
 * writing the XML never parses or checks a number.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.Zzs {
    using System.Xml.Serialization;

    public class TypeFjmx {
        public string FJMC;
        public string SSNY;
        public string FS;
        public string JE;
        public string SE;
        /// <summary>
        /// XmlElement on an array makes each path a sibling &lt;PATH&gt; element directly inside
        /// the record, with no wrapping element; a null or empty array writes no PATH elements at
        /// all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PATH")]
        public string[] PATH;
        /// <summary>
        /// XmlIgnore keeps SourcePath out of the XML, so it is lost on any round trip and must be
        /// set again after deserializing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SourcePath;
    }
    public class TypeJdclyc {
        public string FJMC;
        public string SSNY;
        public string QCKC;
        public string BQLG;
        public string BQKJ;
        public string BQJH;
        public string BQYSZF;
        public string QMKC;
        [System.Xml.Serialization.XmlElementAttribute("PATH")]
        public string[] PATH;
    }
    public class TypeJdccgl {
        public string FJMC;
        public string SSNY;
        public string FS;
        public string JE;
        public string JE1;
        public string JE2;
        public string JE3;
        [System.Xml.Serialization.XmlElementAttribute("PATH")]
        public string[] PATH;
    }
    /// <summary>
    /// Each single field maps to at most one element. Each array marked with XmlElement, such as
    /// PB002JB, becomes repeated sibling elements with that name, so any count from zero upward
    /// reads back into the array.
    /// </summary>
    public class TypeFj {
        public TypeFjmx PB001;
        public TypeFjmx PB002;
        [System.Xml.Serialization.XmlElementAttribute("PB002JB")]
        public TypeFjmx[] PB002JB;
        public TypeFjmx PB003;
        public TypeFjmx PB004;
        public TypeFjmx PB004JB;
        public TypeFjmx PB005;
        public TypeFjmx PB007;
        [System.Xml.Serialization.XmlElementAttribute("PB007JB")]
        public TypeFjmx[] PB007JB;
        public TypeJdclyc PB008;
        [System.Xml.Serialization.XmlElementAttribute("PB008JB")]
        public TypeJdclyc[] PB008JB;
        public TypeJdccgl PB009;
        [System.Xml.Serialization.XmlElementAttribute("PB009JB")]
        public TypeJdccgl[] PB009JB;
        public TypeFjmx PB010;
        public TypeFjmx PB010JB;

        /// <summary>
        /// The FB015/FB016 slots and their _7 and _6 variants share the TypeFbCpy type; only the
        /// element name tells them apart.
        /// </summary>
        public TypeFbCpy FB015;
        public TypeFbCpy FB016;
        public TypeFbCpy FB015_7;
        public TypeFbCpy FB016_7;
        public TypeFbCpy FB015_6;
        public TypeFbCpy FB016_6;
        public TypePB014 PB014;
        [System.Xml.Serialization.XmlElementAttribute("PB014JB")]
        public TypePB014[] PB014JB;

    }
    public class TypePB014 {
        public string FJMC;
        public string SSNY;
        public string ZCPZJE;
        public string TPZJE;
        public string ZCFPS;
        public string ZFFPS;
        public string TPFPS;
        /// <summary>
        /// Unlike the PATH arrays in the other record types, this PATH holds a single value.
        /// </summary>
        public string PATH;
    }
}
