/*
 * Plain data holder of public fields; under XmlSerializer, SBXMH becomes a wrapper holding one
 * SBXM element per item.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// Summary description for SBCXQQ.
	/// </summary>
	public class SBCXQQ
	{
		public string DZBSZHH;

		public string NSRSBH;

		public string SBXH;

		public string CXRQ;

		[System.Xml.Serialization.XmlArrayItemAttribute("SBXM", typeof(SBSJBSBXMHSBXM), IsNullable=false)]
		public SBSJBSBXMHSBXM[] SBXMH;
	}
}
