using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class ZDSYSBBodyDataB5FB046
    {
        public YysFBDataHead DataHead;	// Class
        /// <summary>
        /// Wrapped in DataRows with one FB046Row per entry. A null array omits DataRows.
        /// </summary>
        [XmlArrayItem("FB046Row")]
        public ZDSYSBBodyDataB5FB046Row[] DataRows;	// Class
    }// End Class
}// End Namespace
