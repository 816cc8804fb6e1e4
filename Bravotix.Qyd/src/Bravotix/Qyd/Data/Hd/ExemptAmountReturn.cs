using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_ZJYJE")]
	public class SB_ZJYJE {
		public string NSRNM;
		
		public string SSQZ;
		
		public string JMJE;


	}

	/// <summary>
	/// No namespace, unlike the NewDataSet in Bravotix.Qyd.Data.Hd07. It lists SB_ZJYJE
	/// elements.
	/// </summary>
	public class NewDataSet {
		[System.Xml.Serialization.XmlElement("SB_ZJYJE")]
		public SB_ZJYJE[] Items;
	}
}
