/*
 * Maps a document rooted at `NSRXXQRBHBCSJ` with `Head`, `Body` and `CASign` children. `Head`
 * lists twelve string fields, each explicitly bound to an unqualified element of the same name.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.FB201
{
    using Bravotix.Qyd.Data.Zenmetor07;

    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The root is placed in no namespace, and a null root is not written as a nil element.
    /// </summary>
    [XmlRootAttribute("NSRXXQRBHBCSJ", Namespace="", IsNullable=false)]
    public class NSRXXQRBHBCSJ
    {
        /// <summary>
        /// The children are serialized in this order, and any left null are omitted.
        /// </summary>
        public Head Head;
        public Body Body;
        public CASign CASign;
    }

    public class Head
    {
        /// <summary>
        /// Unqualified form makes each child element appear as a bare local name rather than
        /// inheriting a namespace qualification. The explicit names equal the field names, so
        /// renaming a field leaves the XML unchanged.
        /// </summary>
        [XmlElement("NSRSBH", Form = XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        [XmlElement("NSRMC", Form = XmlSchemaForm.Unqualified)]
        public string NSRMC;
        [XmlElement("SBBDM", Form = XmlSchemaForm.Unqualified)]
        public string SBBDM;
        [XmlElement("SBBMC", Form = XmlSchemaForm.Unqualified)]
        public string SBBMC;
        [XmlElement("SBBLX", Form = XmlSchemaForm.Unqualified)]
        public string SBBLX;
        [XmlElement("SBNY", Form = XmlSchemaForm.Unqualified)]
        public string SBNY;
        [XmlElement("SSQS", Form = XmlSchemaForm.Unqualified)]
        public string SSQS;
        [XmlElement("SSQZ", Form = XmlSchemaForm.Unqualified)]
        public string SSQZ;
        [XmlElement("SBRQ", Form = XmlSchemaForm.Unqualified)]
        public string SBRQ;
        [XmlElement("ZSXMDM", Form = XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        [XmlElement("ZSXMMC", Form = XmlSchemaForm.Unqualified)]
        public string ZSXMMC;
        /// <summary>
        /// `SE` is the last element of the head, because the serializer writes fields in
        /// declaration order.
        /// </summary>
        [XmlElement("SE", Form = XmlSchemaForm.Unqualified)]
        public string SE;
    }
}
