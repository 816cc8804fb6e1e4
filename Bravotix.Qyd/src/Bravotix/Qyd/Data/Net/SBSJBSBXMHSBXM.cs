using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// SBSJBSBXMHSBXM 的摘要说明。
	/// </summary>
	public class SBSJBSBXMHSBXM
	{
		/// <summary>
		/// 申报项目代码
		/// </summary>
		public string SBXMDM;

		/// <summary>
		/// 申报项目名称
		/// </summary>
		public string SBXMMC;

		/// <summary>
		/// 所属期始
		/// </summary>
		public string SSQS;

		/// <summary>
		/// 所属期止
		/// </summary>
		public string SSQZ;

		/// <summary>
		/// 申报表单代码
		/// </summary>
		public string SBBDM;

		/// <summary>
		/// 申报表单名称
		/// </summary>
		public string SBBMC;

	}
}
