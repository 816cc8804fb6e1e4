using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class ZDSYSBBodyDataB6FB045
    {
        public YysFBDataHead DataHead;	// Class
        /// <summary>
        /// Wrapped in DataRows with one FB045Row per entry. A null array omits DataRows.
        /// </summary>
        [XmlArrayItem("FB045Row")]
        public ZDSYSBBodyDataB6FB045Row[] DataRows;	// Class
    }// End Class
}// End Namespace
