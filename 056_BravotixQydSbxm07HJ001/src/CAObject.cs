using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.HJ001
{
	/// <summary>
	/// 汇算清缴申报数据的签名：the form's data object when a saved declaration is read back. The
	/// declaration itself stays an XmlDocument; this carries only its signature, in the field
	/// CASign where the pages and the opener look for a form's signature.
	/// </summary>
	public class CAObject
	{
		public CASign CASign;
	}
}
