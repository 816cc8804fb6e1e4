/*
 * Maps the ZZS XML document onto classes. The root holds a head, three sections and a CASign
 * element. The NSSBB and XSMX sections each pair a head with a wrapped list of rows. Several row
 * fields are written as elements C1, C2 and so on, while the C# fields are named ColumnN.
 */
using System.Xml.Serialization;

 
namespace Bravotix.Qyd.Data.Zenmetor07.FB301
{
    /// <summary>
    /// The root element is named ZZS rather than after the class, so a document whose root element
    /// has another name is rejected on reading.
    /// </summary>
    [XmlRootAttribute("ZZS")]
    public class FB301
    {

    public Head Head;

    public NSSBB NSSBB;

    public XSMX XSMX;

    public JXSEMX JXSEMX;

    public JCXMMX JCXMMX;

        public CASign CASign;
}

public class Head
{
        public string NSRSBH;

        public string NSRMC;

        public string SBBDM;

        public string SBBMC;

        public string SBBLX;

        public string SBNY;

        public string SSQS;

        public string SSQZ;

        public string SBRQ;

        public string ZSXMDM;

        public string ZSXMMC;

        public string SE;
}

/// <summary>
/// Head type used by NSSBB; XSMX uses FBDataHead instead.
/// </summary>
public class DataHead
{
		public string NSRSBH;

		public string NSRMC;

		public string SBRQ;

		public string QSRQ;

		public string JZRQ;

		public string TBRQ;

		public string HY;

		public string DJLX;

		public string KHYH;

		public string YHZH;

		public string ZZSNSLX;

		public string ZZSNSLXMC;

		public string NSRNM;
}

public class NSSBBRow
{
	public string XH;

	/// <summary>
	/// The XML name comes from the attribute, not the field. Renaming Column1 leaves the element C1
	/// unchanged, but changing the attribute changes the document.
	/// </summary>
	[XmlElement("C1")]
	public string Column1;

	[XmlElement("C2")]
	public string Column2;

	[XmlElement("C3")]
	public string Column3;

	[XmlElement("C4")]
	public string Column4;
}

public class NSSBB {

	public DataHead DataHead;

	/// <summary>
	/// Rows sit under a DataRows wrapper as elements named Row.
	/// </summary>
	[XmlArrayItem("Row")]
	public NSSBBRow[] DataRows;
}
	public class FBDataHead
    {
        public string FBDM;
        public string SKSSQ; 
        public string TBRQ; 
        public string NSRMC;

    }
    public class XSMXRow
    {
        public string XH;
        public string ZSPMDM;
        public string ZSPMMC;
        public string SL;
        /// <summary>
        /// Same C-to-Column mapping as NSSBBRow, extended to C10.
        /// </summary>
        [XmlElement("C1")]
        public string Column1;
        [XmlElement("C2")]
        public string Column2;
        [XmlElement("C3")]
        public string Column3;
        [XmlElement("C4")]
        public string Column4;
        [XmlElement("C5")]
        public string Column5;
        [XmlElement("C6")]
        public string Column6;
        [XmlElement("C7")]
        public string Column7;
        [XmlElement("C8")]
        public string Column8;
        [XmlElement("C9")]
        public string Column9;
        [XmlElement("C10")]
        public string Column10;
    }
    public class XSMX
    {
        public FBDataHead DataHead;
        /// <summary>
        /// Items under DataRows are named FB303Row.
        /// </summary>
        [XmlArrayItem("FB303Row")]
        public XSMXRow[] DataRows;
    }
}
