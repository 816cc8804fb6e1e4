using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm.KjbbXqyNew
{
	/// <summary>
	/// 资产负债表页（旧版会计报表，数据为核心的 Kjbb）：what KjbbStatementForm asks of the balance
	/// sheet of each old statement part (012 FB501, 013 FB521, 014 FB561), beside IStatementPage.
	/// </summary>
	public interface IKjbbBalanceSheet
	{
		void SetZCFZB(TypeZcfzbBody zcfzb);
		void SetNcs(TypeZcfzbBody zcfzb);
		TypeZcfzbBody GetZCFZB();
	}

	/// <summary>
	/// 旧版会计报表（FB501 商品流通企业、FB521 企业会计制度、FB561 运输企业 ...）：a statement form over
	/// the core's Kjbb data, its balance sheet the part's own page and its 损益表 a KjbbSybPage.
	/// </summary>
	public abstract class KjbbStatementForm : StatementHostForm
	{
		private IKjbbBalanceSheet zcfzb;
		private KjbbSybPage syb;

		protected KjbbStatementForm(string code, string incomeCode) : base(code, incomeCode, "会计报表", "损益表", typeof(Kjbb))
		{
		}

		protected void SetPages<TZcfzb>(TZcfzb zcfzb, KjbbSybPage syb) where TZcfzb : UserControlSBXMBase, IStatementPage, IKjbbBalanceSheet
		{
			this.zcfzb = zcfzb;
			this.syb = syb;
			base.SetPages(zcfzb, syb);
		}

		/// <summary>上月报表对象</summary>
		public Kjbb PreMonthZenmetor
		{
			get { return PreMonth as Kjbb; }
		}

		protected override void SetNcs(object preMonth)
		{
			if (((Kjbb)preMonth).Body.ZCFZB != null)
				zcfzb.SetNcs(((Kjbb)preMonth).Body.ZCFZB);
		}

		protected override void ShowZenmetor(object zenmetor)
		{
			Kjbb kjbb = (Kjbb)zenmetor;
			if (kjbb.Body.ZCFZB != null)
			{
				zcfzb.SetZCFZB(kjbb.Body.ZCFZB);
				((IStatementPage)zcfzb).NewModified = false;
			}
			if (kjbb.Body.IncomeStatement != null)
			{
				syb.SetSYB(kjbb.Body.IncomeStatement);
				syb.NewModified = false;
			}
		}

		protected override object GetZenmetor()
		{
			Kjbb zenmetor = new Kjbb();
			zenmetor.Body = new TypeBody();
			zenmetor.Body.ZCFZB = zcfzb.GetZCFZB();
			if (zenmetor.Body.ZCFZB == null)
				return null;
			syb.SetDateTimePickerSsq(((IStatementPage)zcfzb).GetDateTimePickerSsq());
			zenmetor.Body.IncomeStatement = syb.GetSYB();
			return zenmetor.Body.IncomeStatement == null ? null : zenmetor;
		}
	}

	/// <summary>
	/// 损益表（FB502、FB522、FB562 ...）：the income page a KjbbStatementForm hosts beside the balance
	/// sheet (zenmetorSyb). Its data is the core's TypeSybBody, one row object with A1..A40 and
	/// B1..B40: the page shows the 40 lines with their 本月数 (A) and 本年累计数 (B), and shares the
	/// period with the balance sheet.
	/// </summary>
	public class KjbbSybPage : StatementLinePage
	{
		/// <summary>同一报表的资产负债表（框架设置）</summary>
		public IStatementPage zenmetorZcfzb;

		public KjbbSybPage(string code) : base("损益表", code, 40, new string[] { "cellBys", "cellBnljs" }, new string[] { "本月数", "本年累计数" })
		{
			SSQChanged += new EventHandler(UserControlSyb_SSQChanged);
		}

		/// <summary>填入保存的损益表</summary>
		public void SetSYB(TypeSybBody syb)
		{
			SetFields(syb.SybRow, "A", "B");
		}

		/// <summary>取得要保存的损益表</summary>
		public TypeSybBody GetSYB()
		{
			TypeSybBody syb = new TypeSybBody();
			syb.SybHead = new TypeSybHead();
			syb.SybHead.FBDM = XSLKey;
			syb.SybHead.BZDW = NsrEnvironment.Nsrmc;
			syb.SybHead.NSRNM = NsrBasicInfor.Nsrnm;
			syb.SybHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			syb.SybHead.ZGBM = "";
			syb.SybHead.SSNY = GetDateTimePickerSsq().ToString("yyyyMM");
			syb.SybRow = new TypeSybData();
			GetFields(syb.SybRow, "A", "B");
			return syb;
		}

		/// <summary>导入的损益表行为“行次,本年累计数,本月数”（FormCwbbImport）</summary>
		public override void SetCellValue(string line, decimal bnljs, decimal bys)
		{
			base.SetCellValue(line, bys, bnljs);
		}

		private void UserControlSyb_SSQChanged(object sender, EventArgs e)
		{
			if (zenmetorZcfzb != null)
				zenmetorZcfzb.SetDateTimePickerSsq(SSQS);
		}
	}
}
