using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SB101Data = Bravotix.Qyd.Data.Zenmetor07.SB101;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	using Bravotix.Qyd.Data.Zenmetor07.SB102;

	/// <summary>
	/// 增值税纳税申报表（适用于小规模纳税人）主表（SB102）, hosted by FormSB102: the assessed tax
	/// items (税种核定, DJ_SZPM07) are the rows of a grid (计税金额、减免税额、已缴税额 typed; 应纳税额 =
	/// 计税金额 × 征收率, 本期应补(退)税额 = 应纳税额 − 减免税额 − 已缴税额), FormSZPM adds or drops items
	/// (SZPMTable, DMNodeList, UpdateToSendSZPMControl); below them the return's lines: sales that are not
	/// taxed by item (typed) and the totals, where the reduction includes the tax offset of the
	/// attachment (UserControlZZSNSSBBFLZL). Save writes the items (Datamx), the lines (Datazb), the
	/// assessment (SZHD) and the tax into the head; DZInfo gives the 带征 window its items.
	/// </summary>
	public class UserControlSB102 : UserControlSBXMBase
	{
		private static UserControlSB102 instance = null;
		/// <summary>
		/// Grid column order; each name is both a table column and a grid field, matched by
		/// position with captions.
		/// </summary>
		private static readonly string[] fields = { "ZSPMDM", "ZSPMMC", "JSJE", "SYSL", "YNSE", "JMJE", "YJJE", "BQYBTSE" };
		private static readonly string[] captions = { "品目代码", "品目名称", "计税金额", "征收率", "应纳税额", "减免税额", "本期已缴税额", "本期应补(退)税额" };
		/// <summary>
		/// Index i holds line i+1; Calculate, LoadZenmetorControl and Save address these lines by
		/// 1-based number through FindEdior.
		/// </summary>
		private static readonly string[] rowCaptions = { "1.代开增值税专用发票不含税销售额", "2.销售使用过的固定资产不含税销售额", "3.免税销售额",
			"4.出口免税销售额", "5.应征增值税不含税销售额", "6.本期应纳税额", "7.本期应纳税额减征额", "8.应纳税额合计", "9.本期已缴税额", "10.本期应补(退)税额" };
		private const int rows = 10;
		/// <summary>
		/// Rows are the tax items; TZBZ is held here but is not in fields, so the grid does not
		/// show it and Save does not write it.
		/// </summary>
		private DataTable table;
		private GridView gridView;
		private Label labelHead;
		private Label labelCA;
		/// <summary>
		/// True while code writes values, so gridView_CellValueChanged and EditorValidated do not
		/// start another recalculation.
		/// </summary>
		private bool loading;
		private DJ_SZDZ dj_szdz;
		/// <summary>
		/// SB101 SZHDRow objects for the assessed items of this period; rebuilt by
		/// LoadZenmetorData, serialized by DMNodeList and written as they are to SZHD by Save.
		/// </summary>
		private ArrayList szhdRows = new ArrayList();

		/// <summary>保存申报表后的税额提示（FormSB102 的保存提示）</summary>
		public string SEString = string.Empty;

		/// <summary>当前行改变（FormSB102 据此刷新删除按钮）</summary>
		public event EventHandler CurrentRowChanged;

		public UserControlSB102()
		{
			table = new DataTable("SZPM");
			table.Columns.Add("ZSPMDM", typeof(string));
			table.Columns.Add("ZSPMMC", typeof(string));
			table.Columns.Add("TZBZ", typeof(string));
			// A default of 0 means rows added without amounts pass the (decimal) casts in
			// Calculate and DZInfo instead of holding DBNull.
			foreach (string field in new string[] { "JSJE", "SYSL", "YNSE", "JMJE", "YJJE", "BQYBTSE" })
				table.Columns.Add(field, typeof(decimal)).DefaultValue = 0m;
			SheetLayout.AddTitle(panelContent, Title, 840);
			labelHead = SheetLayout.AddLabel(panelContent, string.Empty, 0, 40, 840, 24);
			gridView = SheetLayout.AddGrid(panelContent, table, fields, captions,
				new string[] { "ZSPMDM", "ZSPMMC", "SYSL", "YNSE", "BQYBTSE" }, new string[] { "JSJE", "YNSE", "JMJE", "YJJE", "BQYBTSE" },
				false, new Rectangle(0, 68, 840, 200));
			// Cell edits in the grid drive recalculation; focus changes only notify the host
			// through CurrentRowChanged.
			gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			SheetLayout.AddEditBoxes(this, panelContent, rowCaptions, new string[] { "本期数" },
				delegate (Point cell) { return cell.Y <= 4; }, 0, 280, 300);
			// The CA label sits below the ten lines at 280 + 11 × 24 + 10 = 554 pixels, and the
			// control height is 280 + 11 × 24 + 80 = 624.
			labelCA = SheetLayout.AddLabel(panelContent, string.Empty, 0, 280 + (rows + 1) * 24 + 10, 700, 40);
			Size = new Size(870, 280 + (rows + 1) * 24 + 80);
		}

		/// <summary>主表页（FormSB102 每次创建时置空，再取得新的一页）</summary>
		public static UserControlSB102 Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlSB102();
				return instance;
			}
			// Assigning any value, not only null, drops the cached page, so the next get builds a
			// fresh one.
			set { instance = null; }
		}

		public override string Title
		{
			get { return "增值税纳税申报表（适用于小规模纳税人）"; }
		}

		protected override string XSLKey
		{
			get { return "SB102"; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		protected override Label caLabel
		{
			get { return labelCA; }
		}

		public override Point CALocation
		{
			get { return new Point(16, labelCA.Top); }
		}

		/// <summary>
		/// Picks the signature entry whose BDID equals XSLKey; null when the saved return has no
		/// signature list or no entry for this page.
		/// </summary>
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

		/// <summary>修改标志：装入之后，品目或主表的数值改过</summary>
		public bool Modified;

		/// <summary>税种调整信息（带征，FormSB102 从核定文件读入）</summary>
		public DJ_SZDZ DJ_SZDZ
		{
			get { return dj_szdz; }
			set { dj_szdz = value; }
		}

		/// <summary>本期有核定的增值税品目（或保存过的申报表有品目）</summary>
		public bool ExistSZPM
		{
			get { return szhdRows.Count > 0 || table.Rows.Count > 0; }
		}

		/// <summary>申报表的品目（FormSZPM 在其中增删品目）</summary>
		public DataTable SZPMTable
		{
			get { return table; }
		}

		/// <summary>核定的品目，每个一个 SzhdRow 元素（ZSPMDM、ZSPMMC、SL、TZBZ）</summary>
		public XmlNodeList DMNodeList
		{
			get
			{
				// A new document is built on each call from the current szhdRows, so changing the
				// returned nodes never changes szhdRows.
				SB101Data.TaxHolding holding = new SB101Data.TaxHolding();
				holding.DataRows = (SB101Data.SZHDRow[])szhdRows.ToArray(typeof(SB101Data.SZHDRow));
				XmlDocument doc = new XmlDocument();
				using (StringWriter writer = new StringWriter())
				{
					// Serializing to text and loading it back is what turns the typed rows into
					// XML elements that SelectNodes can query.
					new XmlSerializer(typeof(SB101Data.TaxHolding)).Serialize(writer, holding);
					doc.LoadXml(writer.ToString());
				}
				return doc.SelectNodes("//SzhdRow");
			}
		}

		/// <summary>带征：本表各品目的销售额与税额</summary>
		public ArrayList DZInfo
		{
			get
			{
				ArrayList infos = new ArrayList();
				foreach (DataRow row in table.Rows)
					infos.Add(new DZInfo("01", row["ZSPMDM"] as string, (decimal)row["JSJE"], (decimal)row["YNSE"] - (decimal)row["JMJE"]));
				return infos;
			}
		}

		/// <summary>带征：保存过的申报表各品目的销售额与税额</summary>
		public ArrayList ZenmetorDZInfo
		{
			get
			{
				ArrayList infos = new ArrayList();
				SB102 data = ZenmetorData as SB102;
				if (data != null && data.Body != null && data.Body.Datamx != null)
					foreach (MxRow row in data.Body.Datamx)
						infos.Add(new DZInfo("01", row.ZSPMDM, Util.StaticLib.ToDecimal(row.JSJE), Util.StaticLib.ToDecimal(row.YNSE) - Util.StaticLib.ToDecimal(row.JMJE)));
				return infos;
			}
		}

		/// <summary>当前行可以删除</summary>
		public bool CanDelete
		{
			// Negative handles (no focused data row) and handles past the table's rows are
			// refused.
			get { return gridView.FocusedRowHandle >= 0 && gridView.FocusedRowHandle < table.Rows.Count; }
		}

		/// <summary>
		/// 核定的品目（征收项目 01、所属期内）记入 SZHD；保存过的申报表的品目，否则核定的品目，成为表格的行。
		/// </summary>
		public override void LoadZenmetorData()
		{
			// loading stays true for the whole rebuild, so clearing and adding rows does not
			// trigger recalculation through the grid events.
			loading = true;
			szhdRows.Clear();
			table.Rows.Clear();
			if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
				foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
				{
					// Only items whose ZSXMDM is "01" are kept; other items in DJ_SZPM07 are
					// ignored.
					if (row.ZSXMDM != "01")
						continue;
					SB101Data.SZHDRow hd = new SB101Data.SZHDRow();
					// XH numbers the kept items 1, 2, 3 in the order they are found, not by their
					// position in DJ_SZPM07.
					hd.XH = (szhdRows.Count + 1).ToString();
					hd.ZSXMDM = row.ZSXMDM;
					hd.ZSPMDM = row.ZSPMDM;
					hd.ZSPMMC = row.ZSPMDM_MC;
					// A missing or empty rate is stored as "0", so the item's YNSE works out to 0.
					hd.SL = row.SL == null || row.SL.Length == 0 ? "0" : row.SL;
					hd.HDQSRQ = row.KSSBNY;
					hd.TZBZ = row.TZBZ;
					szhdRows.Add(hd);
				}
			SB102 data = ZenmetorData as SB102;
			// A saved Datamx wins over the assessment even when it is empty: an empty array leaves
			// the grid with no items.
			if (data != null && data.Body != null && data.Body.Datamx != null)
			{
				foreach (MxRow mx in data.Body.Datamx)
				{
					DataRow row = table.NewRow();
					row["ZSPMDM"] = mx.ZSPMDM;
					row["ZSPMMC"] = mx.ZSPMMC;
					row["SYSL"] = Util.StaticLib.ToDecimal(mx.SYSL);
					row["JSJE"] = Util.StaticLib.ToDecimal(mx.JSJE);
					row["YNSE"] = Util.StaticLib.ToDecimal(mx.YNSE);
					row["JMJE"] = Util.StaticLib.ToDecimal(mx.JMJE);
					row["YJJE"] = Util.StaticLib.ToDecimal(mx.YJJE);
					row["BQYBTSE"] = Util.StaticLib.ToDecimal(mx.BQYBTSE);
					table.Rows.Add(row);
				}
			}
			else
			{
				// Without a saved return the grid starts from the assessed items with only code,
				// name, rate and TZBZ; the money columns take their default of 0.
				foreach (SB101Data.SZHDRow hd in szhdRows)
				{
					DataRow row = table.NewRow();
					row["ZSPMDM"] = hd.ZSPMDM;
					row["ZSPMMC"] = hd.ZSPMMC;
					row["SYSL"] = Util.StaticLib.ToDecimal(hd.SL);
					row["TZBZ"] = hd.TZBZ;
					table.Rows.Add(row);
				}
			}
			// Marks every row Unchanged, so later edits and deletions are measured from this
			// loaded state.
			table.AcceptChanges();
			loading = false;
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			loading = true;
			labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
				+ "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
			// All ten lines are zeroed first, so a return without Datazb shows zeros rather than
			// an earlier value.
			for (int row = 1; row <= rows; row++)
				FindEdior(row, 1).Value = 0;
			SB102 data = ZenmetorData as SB102;
			if (data != null && data.Body != null && data.Body.Datazb != null && data.Body.Datazb.Length > 0)
			{
				ZbRow zb = data.Body.Datazb[0];
				string[] values = { zb.DKZYFPBHSXSE, zb.XSGDZCBHSXSE, zb.MSHWLWXSE, zb.CKMSHWXSE, zb.YZHWLWBHSXSE, zb.BQYNSE, zb.BQYNSEJZE, zb.YNSEHJ, zb.BQYJSE, zb.YBTSE };
				for (int row = 1; row <= rows; row++)
					FindEdior(row, 1).Value = Util.StaticLib.ToDecimal(values[row - 1]);
			}
			// Only a return in the ToSend folder can be edited; in any other folder the grid and
			// every box are read-only.
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			gridView.OptionsBehavior.Editable = editable;
			foreach (Control control in panelContent.Controls)
				if (control is EditBox)
				{
					if (!editable)
						((EditBox)control).ReadOnly = true;
					SetEditControlBackColor((EditBox)control);
				}
			// Cleared after loading, so values set here do not count as a user change.
			Modified = false;
			loading = false;
			ZenmetorControlLoaded = true;
		}

		/// <summary>品目的应纳税额与应补(退)税额，再算主表各栏</summary>
		public void Calculate()
		{
			// Calculate can run inside a load, so it restores the previous flag instead of setting
			// it to false.
			bool wasLoading = loading;
			loading = true;
			decimal jsje = 0, ynse = 0, jmje = 0, yjje = 0;
			foreach (DataRow row in table.Rows)
			{
				// Rows deleted from SZPMTable but not yet accepted stay in Rows as Deleted, and
				// their values can't be read, so they are skipped.
				if (row.RowState == DataRowState.Deleted)
					continue;
				// Amount × rate, rounded to 2 places by decimal.Round's default to-even rule:
				// 12345.5 × 0.03 = 370.365 gives 370.36.
				decimal rowYnse = decimal.Round(SheetLayout.ToDecimal(row["JSJE"]) * SheetLayout.ToDecimal(row["SYSL"]), 2);
				// A value is written only when it differs, so unchanged rows are left as they are.
				if ((decimal)row["YNSE"] != rowYnse)
					row["YNSE"] = rowYnse;
				// Example: YNSE 300, JMJE 50 and YJJE 100 give BQYBTSE 150.
				decimal ybtse = rowYnse - SheetLayout.ToDecimal(row["JMJE"]) - SheetLayout.ToDecimal(row["YJJE"]);
				if ((decimal)row["BQYBTSE"] != ybtse)
					row["BQYBTSE"] = ybtse;
				jsje += SheetLayout.ToDecimal(row["JSJE"]);
				ynse += rowYnse;
				jmje += SheetLayout.ToDecimal(row["JMJE"]);
				yjje += SheetLayout.ToDecimal(row["YJJE"]);
			}
			FindEdior(5, 1).Value = jsje;
			FindEdior(6, 1).Value = ynse;
			FindEdior(7, 1).Value = jmje + UserControlZZSNSSBBFLZL.Instance.BQSJDJSE;
			FindEdior(8, 1).Value = FindEdior(6, 1).Value - FindEdior(7, 1).Value;
			FindEdior(9, 1).Value = yjje;
			FindEdior(10, 1).Value = FindEdior(8, 1).Value - FindEdior(9, 1).Value;
			loading = wasLoading;
		}

		/// <summary>本期应补(退)税额（第10栏）</summary>
		public decimal SE
		{
			get { return FindEdior(10, 1).Value; }
		}

		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Skipped while code writes values, including Calculate's own writes, which would
			// otherwise recurse.
			if (loading)
				return;
			Calculate();
			// A change counts as a modification only once LoadZenmetorControl has finished.
			Modified = ZenmetorControlLoaded;
			TrigZenmetorChangedEvent();
		}

		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (CurrentRowChanged != null)
				CurrentRowChanged(this, EventArgs.Empty);
		}

		public override void EditorValidated(object sender, EventArgs e)
		{
			EditBox box = sender as EditBox;
			// Only a user's change to an editable box recalculates; boxes set in code, and
			// unchanged boxes, are ignored.
			if (loading || box == null || box.ReadOnly || !box.IsModified)
				return;
			Calculate();
			Modified = ZenmetorControlLoaded;
			TrigZenmetorChangedEvent();
		}

		public override void PostEditor()
		{
			// Commits a cell still open in the grid editor to the table before anything reads it.
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
			// Follows nested ActiveControl down to the focused control; if that is one of this
			// page's boxes, it is validated as though focus had left it, so a value typed but not
			// yet confirmed is counted.
			Control active = ParentSbxmBase == null ? null : ParentSbxmBase.ActiveControl;
			while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
				active = ((ContainerControl)active).ActiveControl;
			if (active is EditBox && panelContent.Contains(active))
				EditorValidated(active, EventArgs.Empty);
		}

		/// <summary>FormSZPM 增删了品目：重算并刷新</summary>
		public void UpdateToSendSZPMControl()
		{
			Calculate();
			Modified = ZenmetorControlLoaded;
			TrigZenmetorChangedEvent();
		}

		/// <summary>删除当前品目</summary>
		public void Delete()
		{
			if (!CanDelete)
				return;
			// The default button is No, so pressing Enter does not delete.
			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			gridView.DeleteRow(gridView.FocusedRowHandle);
			// Accepting at once removes the deleted row from Rows, so the index-based loops in
			// Check and Save see only live rows.
			table.AcceptChanges();
			Calculate();
			Modified = ZenmetorControlLoaded;
			TrigZenmetorChangedEvent();
		}

		/// <summary>各品目的减免税额不能大于其应纳税额</summary>
		public bool Check()
		{
			// Pending edits are posted and the derived columns refreshed first, so YNSE is current
			// when compared.
			PostEditor();
			Calculate();
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				if (SheetLayout.ToDecimal(row["JMJE"]) > SheetLayout.ToDecimal(row["YNSE"]))
				{
					// The row number shown is 1-based, in table order.
					MessageBox.Show(this, "主表第" + (i + 1) + "行（" + row["ZSPMMC"] + "）的减免税额不能大于应纳税额，请检查。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		/// <summary>写入主表：品目明细、主表各栏、税种核定，以及表头的税额</summary>
		public override void Save(object sender)
		{
			SB102 data = sender as SB102;
			// Recalculated first, so the saved lines and item columns agree with the current
			// inputs.
			Calculate();
			data.Body.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB102.DataHead();
			data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrmc;
			data.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			ArrayList mxRows = new ArrayList();
			foreach (DataRow row in table.Rows)
			{
				MxRow mx = new MxRow();
				// XH and LB both carry the 1-based item number.
				mx.XH = (mxRows.Count + 1).ToString();
				mx.LB = mx.XH;
				mx.ZSPMDM = row["ZSPMDM"] as string;
				mx.ZSPMMC = row["ZSPMMC"] as string;
				mx.JSJE = row["JSJE"].ToString();
				mx.SYSL = row["SYSL"].ToString();
				mx.YNSE = row["YNSE"].ToString();
				mx.JMJE = row["JMJE"].ToString();
				mx.YJJE = row["YJJE"].ToString();
				mx.BQYBTSE = row["BQYBTSE"].ToString();
				mxRows.Add(mx);
			}
			data.Body.Datamx = (MxRow[])mxRows.ToArray(typeof(MxRow));
			ZbRow zb = new ZbRow();
			zb.XH = "1";
			zb.LB = "1";
			zb.DKZYFPBHSXSE = Value(1);
			zb.XSGDZCBHSXSE = Value(2);
			zb.MSHWLWXSE = Value(3);
			zb.CKMSHWXSE = Value(4);
			zb.YZHWLWBHSXSE = Value(5);
			zb.BQYNSE = Value(6);
			zb.BQYNSEJZE = Value(7);
			zb.YNSEHJ = Value(8);
			zb.BQYJSE = Value(9);
			zb.YBTSE = Value(10);
			// These four sales fields have no line on this page and are always saved as "0".
			zb.YZPTFPBHSXSE = zb.XSPTFPBHSXSE = zb.MSPTFPBHSXSE = zb.CKPTFPBHSXSE = "0";
			data.Body.Datazb = new ZbRow[] { zb };
			data.Body.SZHD = new SB101Data.TaxHolding();
			// The assessment is written as loaded; items added or removed in the grid do not
			// change it.
			data.Body.SZHD.DataRows = (SB101Data.SZHDRow[])szhdRows.ToArray(typeof(SB101Data.SZHDRow));
			data.Head.SE = Value(10);
			// Format example: 1234.5 shows as "1,234.50" and -20 as "-20.00".
			SEString = "本期应补(退)税额：" + SE.ToString("#,##0.#0") + "元";
			// Saving clears the flag, so the host sees no unsaved change afterwards.
			Modified = false;
		}

		private string Value(int row)
		{
			// Returns the first-column value of a 1-based line as text for the saved fields.
			return FindEdior(row, 1).Value.ToString();
		}
	}
}
