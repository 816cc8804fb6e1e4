/*
 * Maps the Datajcmx block of the Jryys body: an FBHead plus BusinessTaxDetailRow entries, each
 * written as an FB020Row element.
 */
using System.Xml.Serialization;

using Bravotix.Qyd.Data.Zenmetor.Yys;

namespace Bravotix.Qyd.Data.Zenmetor.Jryys {
	#region 清单内容部分结构体
	public class YysBodyDatajcmx
	{
		/// <summary>
		/// 数据头
		/// </summary>
		public FBHead DataHead;
		/// <summary>
		/// 数据内容
		/// </summary>
		[XmlArrayItem("FB020Row")]
		public BusinessTaxDetailRow[] DataRows;
	}
	#endregion
}
