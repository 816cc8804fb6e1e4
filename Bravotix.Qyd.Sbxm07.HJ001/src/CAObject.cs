using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.HJ001
{
	/// <summary>
	/// 汇算清缴申报数据的签名：the form's data object when a saved declaration is read back. The
	/// declaration itself stays an XmlDocument; this carries its signature, in the field CASign
	/// where the pages and the opener look for a form's signature, and the declaration's own
	/// elements (Body), so that the opener's check of the signature reads the abstract that was
	/// signed (its style sheet takes every value but CASign's).
	/// </summary>
	public class CAObject
	{
		[XmlAnyElement]
		public XmlElement[] Body;
		public CASign CASign;
	}
}
