using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.FBYJ
{
	/// <summary>
	/// 发票验旧申请（FP001）：FormFPYJ saves and reads it with StaticLib and
	/// reads the sent ones as /Fpyj/Body/Row (FPDM, FPHS, FPHZ).
	/// </summary>
	[XmlRoot("Fpyj", Namespace = "", IsNullable = false)]
	public class Fpyj
	{
		public FpyjHead Head;
		/// <summary>验旧的发票号段，每段一个 Row</summary>
		[XmlArrayItem("Row", typeof(FpyjBodyRow))]
		public FpyjBodyRow[] Body;
	}

	public class FpyjHead
	{
		/// <summary>纳税人识别号</summary>
		public string NSRSBH;
		/// <summary>纳税人名称</summary>
		public string NSRMC;
		/// <summary>表单代码</summary>
		public string SBBDM;
		/// <summary>表单名称</summary>
		public string SBBMC;
		/// <summary>申报年月</summary>
		public string SBNY;
		/// <summary>所属期起</summary>
		public string SSQS;
		/// <summary>所属期止</summary>
		public string SSQZ;
		/// <summary>申请日期</summary>
		public string SBRQ;
	}

	public class FpyjBodyRow
	{
		/// <summary>发票种类代码</summary>
		public string FPZLDM;
		/// <summary>发票种类名称</summary>
		public string FPZLMC;
		/// <summary>发票代码</summary>
		public string FPDM;
		/// <summary>发票起始号码</summary>
		public string FPHS;
		/// <summary>发票终止号码</summary>
		public string FPHZ;
		/// <summary>份数</summary>
		public string FS;
		/// <summary>开具起始日期</summary>
		public string KPRQ_S;
		/// <summary>开具截止日期</summary>
		public string KPRQ_Z;
	}
}
