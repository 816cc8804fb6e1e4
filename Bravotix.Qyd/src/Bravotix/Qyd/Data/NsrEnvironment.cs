using System;
using Bravotix.Qyd.CA;

namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// 申报表运行环境：the taxpayer account and folders a declaration form runs in. The account
	/// fills it when it opens a form (Account.InitializeSbxmBase); the form and its pages read it,
	/// and the main frame changes SBNY, SBXH and SentDirectory to show one sent declaration.
	/// </summary>
	public partial class NsrEnvironment
	{
		/// <summary>电子报税帐户号</summary>
		public string Dzbszhh;
		/// <summary>纳税人名称</summary>
		public string Nsrmc;
		/// <summary>主管税务机关代码</summary>
		public string SWJGDM;

		/// <summary>申报月份</summary>
		public DateTime SBNY;
		/// <summary>当前日期（填表日期）</summary>
		public DateTime CurDate;
		/// <summary>申报次数（发送序号），names the folder of one sent declaration</summary>
		public string SBXH;

		/// <summary>申报项目代码，如SB001、FB150</summary>
		public string SBXMDM;
		/// <summary>申报项目名称</summary>
		public string SBXMMC;
		/// <summary>申报税种代码（征收项目代码ZSXMDM）</summary>
		public string SBSZDM;
		/// <summary>申报税种名称（征收项目名称ZSXMMC）</summary>
		public string SBSZ;

		/// <summary>当前文件夹：发件箱（可编辑）或已发送</summary>
		public FolderType CurFolder;

		/// <summary>帐户目录</summary>
		public string AccountDirectory;
		/// <summary>发件箱目录</summary>
		public string ToSendDirectory;
		/// <summary>已发送目录</summary>
		public string SentDirectory;
		/// <summary>收件箱（回执）目录</summary>
		public string ReceivedDirectory;
		/// <summary>核定数据目录</summary>
		public string HedsjDirectory;
		/// <summary>数据目录</summary>
		public string DataDirectory;

		/// <summary>CA证书的装载方式</summary>
		public CALoadType CAType;
		/// <summary>CA证书序列号，written into each signature item as its MarkStr</summary>
		public string CAXLH;
		/// <summary>是否在申报表上显示印章图片</summary>
		public bool ShowCAImage;
		/// <summary>保存申报表时是否签名</summary>
		public bool SaveCASign;
	}
}
