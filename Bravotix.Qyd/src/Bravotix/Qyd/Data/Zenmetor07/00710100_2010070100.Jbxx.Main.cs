/*
 * Maps the `FB152` document: a shared `Head`, a list of `DataRow` elements wrapped in `DataRows`,
 * and a `CASign` block.
 */
namespace Bravotix.Qyd.Data.Zenmetor07 {
    using System.Xml.Serialization;
    using System.Xml;

    [XmlRootAttribute("FB152")]
    public class FB152
    {
        public ZenmetorHead Head;
        [XmlArrayAttribute("DataRows")]
        [XmlArrayItemAttribute("DataRow")]
        public FB152Row[] DataRows;
        public CASign CASign;
    }

    public class FB152Row
    {
        /// <summary>
        /// The element names are spelled out explicitly, so renaming these C# fields would not
        /// change the XML that is produced or accepted.
        /// </summary>
        [XmlElement("MXXH")]
        public string MXXH;
        [XmlElement("ZSXM")]
        public string ZSXM;
        [XmlElement("ZSPM")]
        public string ZSPM;
        [XmlElement("JSFS")]
        public string JSFS;
        [XmlElement("JYZSXM")]
        public string JYZSXM;
        [XmlElement("NSQX")]
        public string NSQX;
        [XmlElement("SL")]
        public string SL;
        [XmlElement("XFBZ")]
        public string XFBZ;
        [XmlElement("ZZSNSRLX")]
        public string ZZSNSRLX;
    }
}
