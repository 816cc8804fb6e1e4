using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// The root is ZDSYSB in no namespace. Head, Body or CASign are omitted when null.
    /// </summary>
    [XmlRootAttribute("ZDSYSB", Namespace = "", IsNullable = false)]
    public class ZDSYSB
    {
        public ZDSYSBHead Head;	// Class
        public ZDSYSBBody Body;	// Class
        public CASign CASign;	// Class
    }// End Class
}// End Namespace
