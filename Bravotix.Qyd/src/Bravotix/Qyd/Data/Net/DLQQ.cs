/*
 * Holds five public string fields and no behaviour, so callers fill and read them directly.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// DLQQ 的摘要说明。
	/// </summary>
	public class DLQQ
	{
		public string DZBSZHH;

		public string NSRSBH;

		public string SJS;

		public string SJSQM;

		public string CAXLH;
	}
}
