using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// 申报项目信息
	/// </summary>
	public class SBFSXYSBXMHSBXM
	{
		/// <summary>
		/// 申报项目代码
		/// </summary>
		public string SBXMDM;
		/// <summary>
		/// 申报项目监管代码
		/// </summary>
		public string SBXMJGDM;
		/// <summary>
		/// 申报项目监管名称
		/// </summary>
		public string SBXMJGMC;
	}
}
