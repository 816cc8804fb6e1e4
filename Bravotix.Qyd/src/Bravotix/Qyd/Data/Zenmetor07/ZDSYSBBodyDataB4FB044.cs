using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class ZDSYSBBodyDataB4FB044
    {
        public YysFBDataHead DataHead;	// Class
        /// <summary>
        /// Wrapped in DataRows with one FB044Row per entry. A null array omits DataRows.
        /// </summary>
        [XmlArrayItem("FB044Row")]
        public ZDSYSBBodyDataB4FB044Row[] DataRows;	// Class
    }// End Class
}// End Namespace
