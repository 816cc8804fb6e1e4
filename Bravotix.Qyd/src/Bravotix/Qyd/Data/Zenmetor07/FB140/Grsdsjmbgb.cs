/*
 * Maps a document rooted at `Grsdsjmbgb`: a shared `Head`, a list of taxpayer entries, a master
 * section, a detail section and a `CASign` block. Each section wraps its rows in a named
 * container: the taxpayer list uses `FB140` with `FB140Row` items, the master rows use `FB141Row`,
 * and the detail rows use `FB142Row`. English field names are mapped to the short element names
 * through attributes.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.FB140
{
    using Bravotix.Qyd.Data.Zenmetor07;

    using System.Xml.Serialization;

    [XmlRootAttribute("Grsdsjmbgb")]
    public class FB140
    {
        public ZenmetorHead Head;
        /// <summary>
        /// Together these attributes write the array as an `FB140` wrapper element holding one
        /// `FB140Row` per entry. Without them the wrapper and items would take the field and type
        /// names.
        /// </summary>
        [XmlArrayItemAttribute("FB140Row")]
        [XmlArrayAttribute("FB140")]
        public TaxPayerInfo[] TaxPayerInfo;
        /// <summary>
        /// Stored under `Master` in code but written as `Datajmsqk`. The detail section below is
        /// written as `Datajmsrymd`.
        /// </summary>
        [XmlElement("Datajmsqk")]
        public Master Master;
        [XmlElement("Datajmsrymd")]
        public Detail Detail;
        public CASign CASign;
    }

    public class TaxPayerInfo
    {
        [XmlElement("KJYWRMC")]
        public string AgentName;
        [XmlElement("KJYWRNSSBM")]
        public string AgentID;
        [XmlElement("NSRMC")]
        public string TaxPayerName;
        [XmlElement("NSRSBM")]
        public string TaxPayerID;
    }

    public class Master
    {
        public FBDataHead DataHead;
        /// <summary>
        /// Only the item name is set, so the wrapper element keeps the field name `DataRows` around
        /// the `FB141Row` items.
        /// </summary>
        [XmlArrayItemAttribute("FB141Row")]
        public MasterRow[] DataRows;
    }

    public class MasterRow
    {
        [XmlElement("BH")]
        public string Index;
        [XmlElement("SFGX")]
        public string Checked;
        [XmlElement("JMSX")]
        public string DeductionName;
        [XmlElement("JMSX_DM")]
        public string DeductionCode;
        [XmlElement("SSXD")]
        public string TaxAgreement;
        [XmlElement("SSXDMCTK")]
        public string TaxAgreementItem;
        [XmlElement("QTJMSXMC")]
        public string OtherName;
        [XmlElement("QTJMXZDM")]
        public string OtherCode;
        [XmlElement("JMRS")]
        public string Count;
        [XmlElement("JMSE")]
        public string Tax;
    }

    public class Detail
    {
        public FBDataHead DataHead;
        /// <summary>
        /// Follows the master section's pattern: a `DataRows` wrapper holding `FB142Row` items.
        /// </summary>
        [XmlArrayItemAttribute("FB142Row")]
        public DetailRow[] DataRows;
    }

    public class DetailRow
    {
        [XmlElement("XH")]
        public string Index;
        [XmlElement("XM")]
        public string Name;
        [XmlElement("SFZJLX")]
        public string IDType;
        [XmlElement("SFZJHM")]
        public string ID;
        [XmlElement("JMSX")]
        public string DeductionCode;
        [XmlElement("JMSE")]
        public string Deduction;
    }
}
