/*
 * Maps the SB_QCSJ root with no namespace; all five values are strings read from child elements.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_QCSJ",Namespace="",IsNullable=false)]
	public class SB_QCSJ {
		public string NSRNM;
		
		public string SSQ;
		
		public string WZSDS_YJQYSDSE;
		
		public string WZSDS_YJDFSDSE;
		
		public string NZSDS_YJSDSE;
	}
}
