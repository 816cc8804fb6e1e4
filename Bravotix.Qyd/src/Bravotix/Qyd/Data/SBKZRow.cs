/*
 * Holds three string fields, each serialized as a child element named after its field.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data
{
	public class SBKZRow
	{
		public string SBBDM;
		public string SBBMC;
		public string FILENAME;
	}
}
