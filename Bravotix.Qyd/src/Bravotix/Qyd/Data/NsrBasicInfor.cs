namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// 纳税人基本信息：the registration details of the account's taxpayer that the forms print on
	/// their heads. The account fills it when it opens a form.
	/// </summary>
	public partial class NsrBasicInfor
	{
		/// <summary>纳税人识别号</summary>
		public string Nsrsbh;
		/// <summary>纳税人名称</summary>
		public string Nsrmc;
		/// <summary>纳税人内码</summary>
		public string Nsrnm;
		/// <summary>登记注册类型名称</summary>
		public string Djlxmc;
		/// <summary>国民经济行业名称</summary>
		public string Gmjjhymc;
		/// <summary>经营地址</summary>
		public string Jydz;
		/// <summary>注册地址</summary>
		public string Zcdz;
		/// <summary>邮政编码</summary>
		public string Yzbm;
		/// <summary>联系电话</summary>
		public string Lxdh;
		/// <summary>法人姓名</summary>
		public string Frxm;
		/// <summary>开户银行名称</summary>
		public string Khyhmc;
		/// <summary>开户帐号</summary>
		public string Khzh;
	}
}
