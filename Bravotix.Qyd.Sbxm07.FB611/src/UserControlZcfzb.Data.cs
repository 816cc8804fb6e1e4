/*
 * Moves a balance sheet between the page's 63 pairs of edit boxes and a KjbbBodyZCFZB record.
 * SetZCFZB fills cells from the record's A/B string fields by reflection, and GetZCFZB reads them
 * back under a freshly built header. Both depend on fields A1..A63/B1..B63 and cells cellNc/cellQm
 * 1..63 matching one for one. After loading, any edit sets Modified, which greys and hides the
 * signature. Printing first applies the FB611 page setup to printingSystem, then prints the whole
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB611;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.FB611
{
	/// <summary>
	/// 资产负债表（FB611）：the page's members that its code calls (SetCAModifiedState, cell_Validated,
	/// dateTimePickerSsq_ValueChanged) and those its form calls (loading, the saved record, printing),
	/// as the same members of the sibling statements (013, 046) do.
	/// The record's A1..A63 are the 年初数 and B1..B63 the 期末数 of cells 1..63, as SetNcs reads them.
	/// </summary>
	public partial class UserControlZcfzb : IPrintablePage
	{
		protected override string XSLKey
		{
			get { return "FB611"; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			// Editable only when the page is not browsed and the current folder is ToSend.
			if (Browsed || NsrEnvironment.CurFolder != FolderType.ToSend)
				SetReadonly();
			else
				SetReadwrite();
			labelbzdw.Text = NsrEnvironment.Nsrmc;
			labelbzdw.ForeColor = SbxmBase.TitleForColor;
			// Set last, so Modified changes made while loading leave the signature alone.
			ZenmetorControlLoaded = true;
		}

		/// <summary>填入保存的资产负债表</summary>
		public void SetZCFZB(KjbbBodyZCFZB zcfzb)
		{
			if (zcfzb.ZcfzbRow != null)
				for (int i = 1; i <= 63; i++)
				{
					// GetField returns null for a missing field name, so any gap in A1..A63 or
					// B1..B63 throws here.
					GetEditBox("cellNc", i.ToString()).Value = StaticLib.ToDecimal(typeof(BalanceSheetRow).GetField("A" + i).GetValue(zcfzb.ZcfzbRow) as string);
					GetEditBox("cellQm", i.ToString()).Value = StaticLib.ToDecimal(typeof(BalanceSheetRow).GetField("B" + i).GetValue(zcfzb.ZcfzbRow) as string);
				}
			// Only a date of exactly 8 characters is applied; non-digits still make ParseExact
			// throw.
			if (zcfzb.ZcfzbHead != null && zcfzb.ZcfzbHead.SSRQ != null && zcfzb.ZcfzbHead.SSRQ.Length == 8)
				SetDateTimePickerSsq(DateTime.ParseExact(zcfzb.ZcfzbHead.SSRQ, "yyyyMMdd", null));
		}

		/// <summary>得到用于保存的资产负债表</summary>
		public KjbbBodyZCFZB GetZCFZB()
		{
			// The warning does not stop the save; an empty record is still built and returned.
			if (IsEmpty())
				StaticLib.WarningMsg("资产负债表数据为空！");
			KjbbBodyZCFZB zcfzb = new KjbbBodyZCFZB();
			zcfzb.ZcfzbHead = new BalanceSheetHeader();
			zcfzb.ZcfzbHead.FBDM = XSLKey;
			zcfzb.ZcfzbHead.BZDW = labelbzdw.Text;
			zcfzb.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
			zcfzb.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			zcfzb.ZcfzbHead.ZGBM = "";
			// Written in the same yyyyMMdd form that SetZCFZB parses.
			zcfzb.ZcfzbHead.SSRQ = dateTimePickerSsq.Value.ToString("yyyyMMdd");
			zcfzb.ZcfzbRow = new BalanceSheetRow();
			for (int i = 1; i <= 63; i++)
			{
				typeof(BalanceSheetRow).GetField("A" + i).SetValue(zcfzb.ZcfzbRow, GetEditBox("cellNc", i.ToString()).Value.ToString());
				typeof(BalanceSheetRow).GetField("B" + i).SetValue(zcfzb.ZcfzbRow, GetEditBox("cellQm", i.ToString()).Value.ToString());
			}
			return zcfzb;
		}

		private void cell_Validated(object sender, EventArgs e)
		{
			// Only cells that report their own edit mark the page modified.
			if (((EditBox)sender).IsModified)
				Modified = true;
		}

		private void SetCAModifiedState()
		{
			labelCASignContent.ForeColor = Color.Gray;
			HideCA();
		}

		private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
		{
			// 所属日期为所选月份的月末，最晚为申报月份的上月末
			DateTime ssq = dateTimePickerSsq.Value.AddMonths(1);
			if (ssq.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
				SetDateTimePickerSsq(DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1));
			else
				SetDateTimePickerSsq(DateTime.ParseExact(ssq.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1));
			// Both branches count as an edit, including the clamp.
			Modified = true;
		}

		#region 打印
		public void PrintPreview()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			// The setup is applied to the shared printingSystem by reference before a link is
			// built over this control.
			form.ZenmetorPageSetup(ref printingSystem);
			ContainerPrintLink link = new ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			link.PrintPreview(this);
		}

		public void Print()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ZenmetorPageSetup(ref printingSystem);
			ContainerPrintLink link = new ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			link.Print();
		}

		public void PageSetup()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ShowDialog();
		}
		#endregion
	}
}
