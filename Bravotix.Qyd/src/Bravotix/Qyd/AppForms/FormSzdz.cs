using System;

namespace Bravotix.Qyd.AppForms
{
	/// <summary>
	/// 计算的带征税额（参考数）窗口（F12）：CollectedTaxForm（其设计器代码即名为 FormSzdz）在调用者
	/// 所用的名字下，成员也取调用者的名字。
	/// </summary>
	public class FormSzdz : CollectedTaxForm
	{
		/// <summary>
		/// 主税种的征收项目代码（"01" 增值税、"02" 营业税、"03" 消费税）
		/// </summary>
		public string Zsxmdm
		{
			get{ return TaxItemCode;}
			set{ TaxItemCode = value;}
		}

		/// <summary>
		/// 申报年月
		/// </summary>
		public DateTime SBNY
		{
			get{ return DeclarationPeriod;}
			set{ DeclarationPeriod = value;}
		}

		/// <summary>
		/// 带征税额合计
		/// </summary>
		public decimal Dzse
		{
			get{ return CollectedTaxAmount;}
		}

		/// <summary>
		/// 营业税减免税额
		/// </summary>
		public decimal YysSeJm
		{
			get{ return ReducibleTaxAmount;}
			set{ ReducibleTaxAmount = value;}
		}

		/// <summary>
		/// 按税种带征关系装载带征项目（代码表 DM_DJ_ZSXMDZXM）
		/// </summary>
		public void LoadSzdzData(string hdsjdir)
		{
			LoadCollectedRecords(hdsjdir);
		}

		/// <summary>
		/// 按税种带征关系装载带征项目（07 版代码表 DM1_DJ_ZSXMDZXM）
		/// </summary>
		public void LoadSzdzData07(string hdsjdir)
		{
			LoadCollectedRecordsV07(hdsjdir);
		}
	}
}
