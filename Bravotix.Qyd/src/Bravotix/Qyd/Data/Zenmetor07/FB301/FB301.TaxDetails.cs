/*
 * Defines two XML table layouts of the same shape: a DataHead element, then a DataRows wrapper of
 * rows with a row number in XH and column text in C1 onward. JXSEMX rows have three columns and
 * JCXMMX rows have six, all kept as strings.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB301
{
    public class JXSEMXRow
    {
        [XmlElementAttribute("XH")]
        public string RowNumber;
        [XmlElementAttribute("C1")]
        public string Column1;
        [XmlElementAttribute("C2")]
        public string Column2;
        [XmlElementAttribute("C3")]
        public string Column3;
    }
    public class JXSEMX
    {
        public FBDataHead DataHead;
        /// <summary>
        /// Each entry inside the DataRows wrapper is written and read as an FB304Row element.
        /// </summary>
        [XmlArrayItem("FB304Row")]
        public JXSEMXRow[] DataRows;
    }

    public class OutputTaxDetailRow
    {
        [XmlElementAttribute("XH")]
        public string RowNumber;
        [XmlElementAttribute("C1")]
        public string Column1;
        [XmlElementAttribute("C2")]
        public string Column2;
        [XmlElementAttribute("C3")]
        public string Column3;
        [XmlElementAttribute("C4")]
        public string Column4;
        [XmlElementAttribute("C5")]
        public string Column5;
        [XmlElementAttribute("C6")]
        public string Column6;
    }
    public class JCXMMX
    {
        public FBDataHead DataHead;
        /// <summary>
        /// Entries here are written and read as FB305Row elements, each carrying six columns.
        /// </summary>
        [XmlArrayItem("FB305Row")]
        public OutputTaxDetailRow[] DataRows;
    }
}
