/*
 * Keeps a two-row, five-column offset schedule in which columns 1, 2 and 4 are typed and columns 3
 * and 5 are derived per row. LoadZenmetorControl zeroes every box and then places saved rows by
 * their HC number. A typed change recalculates only that row and raises the changed event.
 * BQSJDJSE, the sum of column 4, is read by the main return's Calculate, so that page sees
 * whatever the boxes hold at that moment; Check posts the pending edit and recalculates every row
 * before validating, while Save writes the boxes as they stand.
 */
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
	/// 增值税纳税申报表（适用于小规模纳税人）附列资料：本期抵减税额（FB110NEW, Body.DJSEMXNEW）。
	/// Hosted by FormSB102: one row per kind of offset (HC), columns 期初余额 and 本期发生额 typed,
	/// 本期应抵减税额 = 期初余额 + 本期发生额, 本期实际抵减税额 typed, 期末余额 = 应抵减 − 实际抵减. A change
	/// recalculates the main return (FormSB102), whose reduction takes BQSJDJSE.
	/// </summary>
	public class UserControlZZSNSSBBFLZL : UserControlSBXMBase
	{
		private static UserControlZZSNSSBBFLZL instance = null;
		private static readonly string[] rowCaptions = { "1.增值税税控系统专用设备费及技术维护费", "2.分支机构预征缴纳税款" };
		private static readonly string[] columnCaptions = { "期初余额", "本期发生额", "本期应抵减税额", "本期实际抵减税额", "期末余额" };
		private Label labelHead;
		private Label labelCA;
		private bool loading;

		public UserControlZZSNSSBBFLZL()
		{
			SheetLayout.AddTitle(panelContent, Title, 900);
			labelHead = SheetLayout.AddLabel(panelContent, string.Empty, 0, 40, 900, 24);
			SheetLayout.AddEditBoxes(this, panelContent, rowCaptions, columnCaptions,
				delegate (Point cell) { return cell.X == 1 || cell.X == 2 || cell.X == 4; }, 0, 70, 300);
			labelCA = SheetLayout.AddLabel(panelContent, string.Empty, 0, 70 + (rowCaptions.Length + 1) * 24 + 10, 700, 40);
			Size = new Size(930, 70 + (rowCaptions.Length + 1) * 24 + 80);
		}

		public static UserControlZZSNSSBBFLZL Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlZZSNSSBBFLZL();
				return instance;
			}
			set { instance = null; }
		}

		public override string Title
		{
			get { return "增值税纳税申报表（适用于小规模纳税人）附列资料"; }
		}

		protected override string XSLKey
		{
			get { return "FB110NEW"; }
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

		/// <summary>本期实际抵减税额合计（主表的减征额）</summary>
		public decimal BQSJDJSE
		{
			get
			{
				decimal sum = 0;
				// Sums column 4 over both rows; for example, 280 and 0 give 280.
				for (int row = 1; row <= rowCaptions.Length; row++)
					sum += FindEdior(row, 4).Value;
				return sum;
			}
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			loading = true;
			labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
			// Zeroing first means rows absent from the saved data show 0.
			for (int row = 1; row <= rowCaptions.Length; row++)
				for (int column = 1; column <= columnCaptions.Length; column++)
					FindEdior(row, column).Value = 0;
			SB102 data = ZenmetorData as SB102;
			if (data != null && data.Body != null && data.Body.DJSEMXNEW != null && data.Body.DJSEMXNEW.DataRows != null)
				foreach (SB101Data.DJSEMXNEWRow r in data.Body.DJSEMXNEW.DataRows)
				{
					// HC chooses the row, so saved order doesn't matter; a non-numeric HC makes
					// int.Parse throw, and numbers outside 1 to 2 are skipped.
					int row = int.Parse(r.HC);
					if (row < 1 || row > rowCaptions.Length)
						continue;
					// All five saved values, the derived ones included, are shown as stored,
					// without recalculating.
					string[] values = { r.QCYE, r.BQFSE, r.BQYDJSE, r.BQSJDJSE, r.QMYE };
					for (int column = 1; column <= columnCaptions.Length; column++)
						FindEdior(row, column).Value = Util.StaticLib.ToDecimal(values[column - 1]);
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
		}

		private void Calculate(int row)
		{
			// Example: 期初余额 200 and 本期发生额 280 give 应抵减 480; with 实际抵减 280, 期末余额 is 200. Column 3
			// must be set before column 5 reads it.
			FindEdior(row, 3).Value = FindEdior(row, 1).Value + FindEdior(row, 2).Value;
			FindEdior(row, 5).Value = FindEdior(row, 3).Value - FindEdior(row, 4).Value;
		}

		public override void EditorValidated(object sender, EventArgs e)
		{
			EditBox box = sender as EditBox;
			if (loading || box == null || box.ReadOnly || !box.IsModified)
				return;
			// Only the edited box's row is recalculated.
			Calculate(GetRowByControlName(box.Name));
			TrigZenmetorChangedEvent();
		}

		public override void PostEditor()
		{
			Control active = ParentSbxmBase == null ? null : ParentSbxmBase.ActiveControl;
			while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
				active = ((ContainerControl)active).ActiveControl;
			if (active is EditBox && panelContent.Contains(active))
				EditorValidated(active, EventArgs.Empty);
		}

		/// <summary>本期实际抵减税额不能大于本期应抵减税额</summary>
		public bool Check()
		{
			PostEditor();
			for (int row = 1; row <= rowCaptions.Length; row++)
			{
				// Each row is recalculated before the comparison, so loaded or unedited rows are
				// judged on current sums.
				Calculate(row);
				if (FindEdior(row, 4).Value > FindEdior(row, 3).Value)
				{
					MessageBox.Show(this, Title + "第" + row + "行的本期实际抵减税额不能大于本期应抵减税额，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		public override void Save(object sender)
		{
			SB102 data = sender as SB102;
			// Save does not recalculate: columns 3 and 5 are written as the boxes hold them, and
			// Check is what brings them up to date.
			data.Body.DJSEMXNEW = new SB101Data.TaxPaymentDetailNew();
			data.Body.DJSEMXNEW.DataHead = new SB101Data.FBDataHead();
			data.Body.DJSEMXNEW.DataHead.FBDM = XSLKey;
			data.Body.DJSEMXNEW.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			data.Body.DJSEMXNEW.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
			data.Body.DJSEMXNEW.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
			data.Body.DJSEMXNEW.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			data.Body.DJSEMXNEW.DataRows = new SB101Data.DJSEMXNEWRow[rowCaptions.Length];
			for (int row = 1; row <= rowCaptions.Length; row++)
			{
				SB101Data.DJSEMXNEWRow r = new SB101Data.DJSEMXNEWRow();
				// HC is the 1-based row number, the same key LoadZenmetorControl uses to place
				// rows.
				r.HC = row.ToString();
				r.QCYE = FindEdior(row, 1).Value.ToString();
				r.BQFSE = FindEdior(row, 2).Value.ToString();
				r.BQYDJSE = FindEdior(row, 3).Value.ToString();
				r.BQSJDJSE = FindEdior(row, 4).Value.ToString();
				r.QMYE = FindEdior(row, 5).Value.ToString();
				data.Body.DJSEMXNEW.DataRows[row - 1] = r;
			}
		}
	}
}
