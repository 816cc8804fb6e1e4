/*
 * Plain data holder of public fields; under XmlSerializer, the SBXMH array is written as one SBXM
 * element per item.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// CXSJB 的摘要说明。
	/// </summary>
	public class CXSJB
	{
		public string DZBSZHH;

		public string NSRSBH;

		public string CAXLH;

		public string SBXH;

		[System.Xml.Serialization.XmlArrayItemAttribute("SBXM", typeof(SBSJBSBXMHSBXM), IsNullable=false)]
		public SBSJBSBXMHSBXM[] SBXMH;

		public string CXRQ;

		public string JDCAXLH;

		public string WJM;

		/// <summary>
		/// Under XmlSerializer, a byte array is written and read as base64 text.
		/// </summary>
		public byte[] YSJMSJB;
	}
}
