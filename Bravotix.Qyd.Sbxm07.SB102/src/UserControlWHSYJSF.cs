using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using SB101Data = Bravotix.Qyd.Data.Zenmetor07.SB101;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	using Bravotix.Qyd.Data.Zenmetor07.SB102;

	/// <summary>
	/// 文化事业建设费申报表（FB111, Body.WHSYJSF），shown when the taxpayer's 税种调整 holds 文化事业建设费
	/// (DZZSXMDM 65, DZZSPM 0330). For FormSB102: SetFL gives the rate of that row, SetKCXMBQFSE the
	/// total of the deduction list (UserControlYSFWKCXMQD), Calculate follows the main return, and SE is
	/// 本期应补(退)费额, the 16th line, which the summary adds to the tax. Lines 1-16, column 本月数;
	/// 本年累计 is this month's figure (no earlier months are read).
	/// </summary>
	public class UserControlWHSYJSF : UserControlSBXMBase
	{
		private static UserControlWHSYJSF instance = null;
		private static readonly string[] rowCaptions = { "1.应征收入", "2.免征收入", "3.减除项目期初金额", "4.减除项目本期发生额",
			"5.减除项目本期减除额", "6.减除项目期末余额", "7.计费销售额", "8.费率", "9.本期应缴费额", "10.期初未缴费额",
			"11.本期已缴费额", "12.其中：本期预缴费额", "13.本期缴纳上期应缴未缴费额", "14.期末未缴费额", "15.其中：欠缴费额", "16.本期应补(退)费额" };
		private static readonly int[] inputRows = { 1, 2, 3, 10, 12, 13 };
		private Label labelHead;
		private Label labelCA;
		private bool loading;

		public UserControlWHSYJSF()
		{
			SheetLayout.AddTitle(panelContent, Title, 600);
			labelHead = SheetLayout.AddLabel(panelContent, string.Empty, 0, 40, 600, 24);
			SheetLayout.AddEditBoxes(this, panelContent, rowCaptions, new string[] { "本月数", "本年累计" },
				delegate (Point cell) { return cell.X == 1 && Array.IndexOf(inputRows, cell.Y) >= 0; }, 0, 70, 300);
			labelCA = SheetLayout.AddLabel(panelContent, string.Empty, 0, 70 + (rowCaptions.Length + 1) * 24 + 10, 560, 40);
			Size = new Size(620, 70 + (rowCaptions.Length + 1) * 24 + 80);
		}

		public static UserControlWHSYJSF Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlWHSYJSF();
				return instance;
			}
			set { instance = null; }
		}

		public override string Title
		{
			get { return "文化事业建设费申报表"; }
		}

		protected override string XSLKey
		{
			get { return "FB111"; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		protected override Label caLabel
		{
			get { return labelCA; }
		}

		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				SB102 data = ZenmetorData as SB102;
				if (data == null || data.CASign == null || data.CASign.BDList == null)
					return null;
				foreach (CASignItem item in data.CASign.BDList)
					if (item.BDID == XSLKey)
						return item;
				return null;
			}
		}

		/// <summary>费率（税种调整的核定税率）</summary>
		public void SetFL(string hdsl)
		{
			FindEdior(8, 1).Value = Util.StaticLib.ToDecimal(hdsl);
			Calculate();
		}

		/// <summary>减除项目本期发生额（扣除清单的合计）</summary>
		public void SetKCXMBQFSE(decimal value)
		{
			// An equal total returns early and skips recalculation.
			if (FindEdior(4, 1).Value == value)
				return;
			FindEdior(4, 1).Value = value;
			Calculate();
		}

		/// <summary>本期应补(退)费额</summary>
		public decimal SE
		{
			get { return FindEdior(16, 1).Value; }
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			loading = true;
			labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    费款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			SB102 data = ZenmetorData as SB102;
			// Saved rows are taken by position, up to 16 or the number saved, whichever is less;
			// LC is not consulted.
			if (data != null && data.Body != null && data.Body.WHSYJSF != null && data.Body.WHSYJSF.DataRows != null)
				for (int row = 1; row <= rowCaptions.Length && row <= data.Body.WHSYJSF.DataRows.Length; row++)
				{
					FindEdior(row, 1).Value = Util.StaticLib.ToDecimal(data.Body.WHSYJSF.DataRows[row - 1].BYS);
					FindEdior(row, 2).Value = Util.StaticLib.ToDecimal(data.Body.WHSYJSF.DataRows[row - 1].BNLJ);
				}
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			foreach (Control control in panelContent.Controls)
				if (control is EditBox)
				{
					if (!editable)
						((EditBox)control).ReadOnly = true;
					SetEditControlBackColor((EditBox)control);
				}
			loading = false;
			ZenmetorControlLoaded = true;
			// Only an editable return is recalculated, so a read-only one shows its values exactly
			// as saved.
			if (editable)
				Calculate();
		}

		private decimal V(int row)
		{
			return FindEdior(row, 1).Value;
		}

		private void Set(int row, decimal value)
		{
			FindEdior(row, 1).Value = value;
		}

		/// <summary>各栏：减除额以可减除的与应征减免征后的收入较小者为限</summary>
		public void Calculate()
		{
			decimal income = V(1) - V(2);
			decimal deductible = V(3) + V(4);
			Set(5, Math.Max(0, Math.Min(deductible, income)));
			Set(6, deductible - V(5));
			Set(7, income - V(5));
			Set(9, decimal.Round(V(7) * V(8), 2));
			Set(11, V(12) + V(13));
			Set(14, V(9) + V(10) - V(11));
			Set(15, V(10) - V(13));
			Set(16, V(9) - V(12));
			// 本年累计 is simply a copy of 本月数 for every line.
			for (int row = 1; row <= rowCaptions.Length; row++)
				FindEdior(row, 2).Value = V(row);
		}

		public override void EditorValidated(object sender, EventArgs e)
		{
			EditBox box = sender as EditBox;
			// Ignores boxes set in code, read-only boxes and boxes the user did not change.
			if (loading || box == null || box.ReadOnly || !box.IsModified)
				return;
			Calculate();
			TrigZenmetorChangedEvent();
		}

		public override void PostEditor()
		{
			// Validates the focused box if it belongs to this page, so a value not yet confirmed
			// is counted.
			Control active = ParentSbxmBase == null ? null : ParentSbxmBase.ActiveControl;
			while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
				active = ((ContainerControl)active).ActiveControl;
			if (active is EditBox && panelContent.Contains(active))
				EditorValidated(active, EventArgs.Empty);
		}

		/// <summary>免征收入不能大于应征收入</summary>
		public bool Check()
		{
			PostEditor();
			// This is the only rule checked; every other line is either typed or derived.
			if (V(2) > V(1))
			{
				MessageBox.Show(this, Title + "的免征收入不能大于应征收入，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		public override void Save(object sender)
		{
			SB102 data = sender as SB102;
			Calculate();
			data.Body.WHSYJSF = new SB101Data.CulturalFeeSchedule();
			data.Body.WHSYJSF.DataHead = new SB101Data.WHDataHead();
			data.Body.WHSYJSF.DataHead.FBDM = XSLKey;
			data.Body.WHSYJSF.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			// Dates are written as yyyyMMdd; TBRQ is the environment's current date.
			data.Body.WHSYJSF.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
			data.Body.WHSYJSF.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
			data.Body.WHSYJSF.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// Sixteen rows with LC 1 to 16, column 1 saved as BYS and column 2 as BNLJ.
			data.Body.WHSYJSF.DataRows = new SB101Data.WHDataRows[rowCaptions.Length];
			for (int row = 1; row <= rowCaptions.Length; row++)
			{
				SB101Data.WHDataRows r = new SB101Data.WHDataRows();
				r.LC = row.ToString();
				r.BYS = FindEdior(row, 1).Value.ToString();
				r.BNLJ = FindEdior(row, 2).Value.ToString();
				data.Body.WHSYJSF.DataRows[row - 1] = r;
			}
		}
	}
}
