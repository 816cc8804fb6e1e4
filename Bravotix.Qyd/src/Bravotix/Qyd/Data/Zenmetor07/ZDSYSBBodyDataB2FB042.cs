using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class ZDSYSBBodyDataB2FB042
    {
        public YysFBDataHead DataHead;	// Class
        /// <summary>
        /// Wrapped in DataRows with one FB042Row per entry. A null array omits DataRows.
        /// </summary>
        [XmlArrayItem("FB042Row")]
        public ZDSYSBBodyDataB2FB042Row[] DataRows;	// Class
    }// End Class
}// End Namespace
