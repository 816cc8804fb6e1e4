/*
 * Plain data holder of public fields; under XmlSerializer, YSJMSJB is written as base64 text and
 * SBXMH as one SBXM element per item.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// Summary description for SBSJB.
	/// </summary>
	public class SBSJB
	{
		public string DZBSZHH;

		public string NSRSBH;

		public string CAXLH;

		public string JDCAXLH;

		public string SBRQ;

		public string SBXH;

		public string WJM;

		public byte[] YSJMSJB;

		[System.Xml.Serialization.XmlArrayItemAttribute("SBXM", typeof(SBSJBSBXMHSBXM), IsNullable=false)]
		public SBSJBSBXMHSBXM[] SBXMH;
	}
}
