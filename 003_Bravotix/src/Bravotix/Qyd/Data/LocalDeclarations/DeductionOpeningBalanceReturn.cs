using System.Xml.Serialization; 
namespace Bravotix.Qyd.Data.Hd
{
	/// <summary>
	/// Holds a single Row element, not a list.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("SB_DDKQC")]
	public class SB_DDKQC {
		public string NSRNM;
		public string SSQ;
		public TypeDdkqcRow Row;
	}

	public class TypeDdkqcRow{
		public string FS;
		public string JE;
		public string SE;
	}
}
