using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class SupplementarySection
    {
        public YysFBDataHead DataHead;	// Class
        /// <summary>
        /// XxcjbRow is a single row, not an array, and is omitted when null.
        /// </summary>
        public SupplementaryRow XxcjbRow;	// Class
    }// End Class
}// End Namespace
