/*
 * Holds four string fields, read or written as an XML root element named GrsdsDyConfig in no
 * namespace.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data
{
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class GrsdsDyConfig
	{
		public string NSRDM;
		public string NSRMC;
		public string DZ;
		public string SWJG;
	}
}
