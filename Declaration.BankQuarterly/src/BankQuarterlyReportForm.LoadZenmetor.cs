using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Declaration.BankQuarterly
{
	/// <summary>
	/// 商业银行季度会计报表：LoadZenmetor, which LoadZenmetorData calls, as the same member
	/// of the sibling statement form FormKjbbYSTL (046) does. It reads
	/// SB版本_电子报税帐户号_FB701_FB701_申报月份.xml (the name SaveZenmetor writes) from the outbox or
	/// the sent folder into both pages and sets the period: that of the saved report, else the
	/// quarter before the month of filing.
	/// </summary>
	public partial class BankQuarterlyReportForm
	{
		private bool LoadZenmetor()
		{
			ZenmetorData = null;
			ssqs = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-3);
			ssqz = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
			if (NsrEnvironment.CurFolder == FolderType.ToSendFolder)
			{
				theZenmetorPath = NsrEnvironment.ToSendDirectory;
				zenmetorZcfzb.LoadComplete1();
				zenmetorSyb.LoadComplete1();
			}
			else
			{
				theZenmetorPath = NsrEnvironment.SentDirectory;
				zenmetorZcfzb.LoadComplete();
				zenmetorSyb.LoadComplete();
				toolBarSave.Enabled = false;
				toolBarImport.Enabled = false;
			}
			zenmetorZcfzb.SetDateTimePickerSsq(ssqz);
			zenmetorSyb.SetDateTimePickerSsq(ssqz);

			string path = theZenmetorPath + "\\SB" + Version + "_" + NsrEnvironment.Dzbszhh + "_FB701_FB701_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			if (!File.Exists(path))
			{
				zenmetorZcfzb.ZenmetorData = zenmetorSyb.ZenmetorData = null;
				return false;
			}

			TaxReturn zenmetor;
			StreamReader reader = new StreamReader(path, Encoding.GetEncoding("gb2312"));
			try
			{
				zenmetor = (TaxReturn)new XmlSerializer(typeof(TaxReturn)).Deserialize(reader);
			}
			catch (Exception ex)
			{
				StaticLib.WrtieErrorLog(ex.ToString());
				StaticLib.ErrMsg(ex.ToString());
				return false;
			}
			finally
			{
				reader.Close();
			}
			zenmetorZcfzb.ZenmetorData = zenmetorSyb.ZenmetorData = ZenmetorData = zenmetor;

			if (zenmetor.Head != null && zenmetor.Head.PeriodStart != null && zenmetor.Head.PeriodEnd != null)
			{
				ssqs = DateTime.ParseExact(zenmetor.Head.PeriodStart, "yyyyMMdd", null);
				ssqz = DateTime.ParseExact(zenmetor.Head.PeriodEnd, "yyyyMMdd", null);
				zenmetorZcfzb.SetDateTimePickerSsq(ssqz);
				zenmetorSyb.SetDateTimePickerSsq(ssqz);
			}
			if (zenmetor.Body != null && zenmetor.Body.BalanceSheet != null)
			{
				zenmetorZcfzb.SetZCFZB(zenmetor.Body.BalanceSheet);
				zenmetorZcfzb.NewModified = false;
			}
			if (zenmetor.Body != null && zenmetor.Body.IncomeStatement != null)
			{
				zenmetorSyb.SetSYB(zenmetor.Body.IncomeStatement);
				zenmetorSyb.NewModified = false;
			}
			return true;
		}
	}
}
