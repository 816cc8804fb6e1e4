namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// 申报表摘要：the summary of one saved declaration that the to-send list shows and sends with
	/// it. Each form fills it from its data (GetSbxmAbstract); dates are yyyyMMdd and the month
	/// yyyyMM, amounts as text.
	/// </summary>
	public partial class SbxmAbstract
	{
		/// <summary>纳税人识别号</summary>
		public string Nsrsbh;
		/// <summary>纳税人名称</summary>
		public string Nsrmc;
		/// <summary>申报表代码</summary>
		public string Sbbdm;
		/// <summary>申报表名称</summary>
		public string Sbbmc;
		/// <summary>申报表类型（0：正常申报）</summary>
		public string Sbblx;
		/// <summary>申报月份</summary>
		public string SBNY;
		/// <summary>所属期起</summary>
		public string SSQS;
		/// <summary>所属期止</summary>
		public string SSQZ;
		/// <summary>申报日期</summary>
		public string SBRQ;
		/// <summary>征收项目代码</summary>
		public string ZSXMDM;
		/// <summary>征收项目名称</summary>
		public string ZSXMMC;
		/// <summary>税额</summary>
		public string SE;
		/// <summary>带征税额</summary>
		public string DZSE;
		/// <summary>营业额</summary>
		public string YYE;
		/// <summary>销售额</summary>
		public string XSE;
	}
}
