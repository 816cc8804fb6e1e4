using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07
{
	/// <summary>
	/// 消费税申报表（SB070、SB071）主表的表头：the taxpayer's registration details the form copies
	/// in (纳税人内码、识别号、税务管理码、经济类型、注册类型、地址、开户银行、帐号) and the filer.
	/// </summary>
	public class FormHead
	{
		public string NSRNM;
		public string NSRSBH;
		public string SWGLM;
		public string JJLX;
		public string ZCLX;
		public string DZ;
		public string KHYH;
		public string KHZH;
		public string TBR;
	}
}
