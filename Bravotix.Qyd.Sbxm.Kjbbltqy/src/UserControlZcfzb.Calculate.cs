/*
 * Prints this control, recomputes the subtotal lines of both columns and packs the cells into a
 * TypeZcfzbBody record for saving. Each print method builds a page-setup form from XSLKey and the
 * account directory, applies it to the shared printingSystem, then draws the control through a
 * ContainerPrintLink. GetZCFZB does not call Calculate, so saved totals are whatever the cells
 * hold when it runs.
 */
using System;
using System.Drawing;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm.Kjbbltqy
{
	/// <summary>
	/// 资产负债表（FB501）：the page's members its code and its form call —
	/// printing, the totals (Calculate) and the record saved (GetZCFZB) — as the same
	/// members of 013's page (企业会计制度, FB521) do. The totals follow this page's own code: the
	/// lines it keeps read-only (6, 20, 26, 35, 40, 45, 65, 76, 80, 88, 90), its checks (which lines may be negative, which line is
	/// part of another: 84 of 83) and the sums of the sibling 07 statement FB791 (046), whose
	/// lines and checks are alike.
	/// </summary>
	public partial class UserControlZcfzb
	{
		#region 打印
		public void PrintPreview()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			// Passed by ref, so the setup call may reassign printingSystem; the link is built only
			// afterwards so it uses the result.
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

		#region 表格数据处理
		/// <summary>合计行次</summary>
		private decimal Sum(string column, params string[] lines)
		{
			// Adds the Value of each named line's cell in one column; with no lines it returns 0.
			decimal sum = 0;
			foreach (string line in lines)
				sum += GetEditBox(column, line).Value;
			return sum;
		}

		public void Calculate()
		{
			// A pending period edit is handled through the picker's Leave handler before any total
			// is written.
			if (isSsqModified)
				dateTimePickerSsq_Leave(null, null);
			foreach (string column in new string[] { "cellNcs", "cellQms" })
			{
				GetEditBox(column, "6").Value = Sum(column, "4") - Sum(column, "5");
				GetEditBox(column, "20").Value = Sum(column, "1", "2", "3", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19");
				GetEditBox(column, "26").Value = Sum(column, "24") - Sum(column, "25");
				GetEditBox(column, "35").Value = Sum(column, "26", "27", "28", "29");
				GetEditBox(column, "40").Value = Sum(column, "36", "37");
				GetEditBox(column, "45").Value = Sum(column, "20", "21", "35", "40", "41", "42");
				GetEditBox(column, "65").Value = Sum(column, "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60", "61");
				GetEditBox(column, "76").Value = Sum(column, "66", "67", "68", "69", "70", "71", "72");
				GetEditBox(column, "80").Value = Sum(column, "65", "76", "77");
				GetEditBox(column, "88").Value = Sum(column, "81", "82", "83", "85");
				GetEditBox(column, "90").Value = Sum(column, "80", "88");
			}
		}
		#endregion

		#region 与申报通关联数据接口
		/// <summary>得到用于保存的资产负债表：A/B 依 rows2Save 的次序，C 为补充资料</summary>
		public TypeZcfzbBody GetZCFZB()
		{
			// The warning does not stop the method; an empty page still yields a record.
			if (IsEmpty())
				StaticLib.WarningMsg("资产负债表数据为空！");

			TypeZcfzbBody data = new TypeZcfzbBody();
			data.ZcfzbHead = new TypeZcfzbHead();
			data.ZcfzbHead.FBDM = "FB501";
			data.ZcfzbHead.BZDW = labelbzdw.Text;
			data.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
			data.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			// The date is written as eight digits: year, month, day.
			data.ZcfzbHead.SSRQ = dateTimePickerSsq.Value.ToString("yyyyMMdd");
			data.ZcfzbHead.ZGBM = "";
			data.ZcfzbRow = new TypeZcfzbData();
			// Fields Ai and Bi take line rows2Save[i-1], so i = 22 maps to line "24".
			// TypeZcfzbData needs public fields A1–A68 and B1–B68, or GetField returns null and
			// SetValue throws.
			for (int i = 1; i <= rows2Save.Length; i++)
			{
				typeof(TypeZcfzbData).GetField("A" + i).SetValue(data.ZcfzbRow, GetEditBox("cellNcs", rows2Save[i - 1]).Value.ToString());
				typeof(TypeZcfzbData).GetField("B" + i).SetValue(data.ZcfzbRow, GetEditBox("cellQms", rows2Save[i - 1]).Value.ToString());
			}
			data.ZcfzbRow.C1 = editBoxBczl1.Value.ToString();
			data.ZcfzbRow.C2 = editBoxBczl2.Value.ToString();
			data.ZcfzbRow.C3 = editBoxBczl3.Value.ToString();
			data.ZcfzbRow.C4 = editBoxBczl4.Value.ToString();
			data.ZcfzbRow.C5 = editBoxBczl5.Value.ToString();
			return data;
		}
		#endregion
	}
}
