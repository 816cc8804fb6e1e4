/*
 * Shows the land-use tax return as a DevExpress grid bound to an in-memory DataTable, one row per
 * land parcel, with title, header and CA labels on the base class's panel. Only area, the two
 * period dates and the prior payment are editable. Editing one of them recomputes that row's
 * months and asks LandUseMediator.Instance to recompute the whole table, and the calculating flag
 * keeps the resulting cell changes from re-entering. LoadZenmetorControl swaps in the parcels of a
 * saved return when ZenmetorData has them. Save checks every parcel's period and writes the rows,
 * header and total into the Tdsys object, and the static Instance lets the mediator reach the same
 * table.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.LandUse;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	/// <summary>
	/// 城镇土地使用税纳税申报表页（SB017）：one row per parcel (its columns are those LandUseHelper
	/// fills and LandUseCalculator computes). For FormTdsys and LandUseMediator: the form
	/// creates it, the mediator reaches it through Instance (the last one created), and it writes
	/// the parcels into the return (Save) after checking each parcel's period.
	/// </summary>
	public class UserControlSB017Grid : UserControlSBXMBase
	{
		/// <summary>
		/// Set by every constructor call, so it points at the newest page.
		/// </summary>
		private static UserControlSB017Grid instance = null;
		/// <summary>
		/// Grid column order; fields and captions pair by index, and indexes 9 to 12 get footer
		/// sums.
		/// </summary>
		private static readonly string[] fields = { "Index", "ID", "LandID", "LandClassName", "LandArea", "Rate", "BeginDate", "EndDate", "Monthes", "TaxDue", "Deduction", "PriorPayment", "BalanceDue" };
		private static readonly string[] captions = { "序号", "土地登记序号", "宗地地号", "土地等级", "土地面积(平方米)", "单位税额", "所属期起", "所属期止", "月数", "本期应纳税额", "减免税额", "本期已缴税额", "本期应补(退)税额" };
		/// <summary>
		/// The only editable columns, and the only ones whose change triggers recalculation.
		/// </summary>
		private static readonly string[] inputs = { "LandArea", "BeginDate", "EndDate", "PriorPayment" };
		private DataTable table;
		private GridControl gridControl;
		private GridView gridView;
		private Label labelHead;
		private Label labelCA;
		/// <summary>
		/// True while rows are loaded or recalculated, so CellValueChanged ignores those writes.
		/// </summary>
		private bool calculating;
		/// <summary>土地使用税核定（窗体读入）</summary>
		public DJ_TDSYS DJ_TDSYS;
		/// <summary>保存时发现的错误（有则不写文件）</summary>
		public bool HasErrors;

		public UserControlSB017Grid()
		{
			table = new DataTable("SB017");
			// LandClass and InternalID live in the table but are not shown as grid columns.
			table.Columns.Add("Index", typeof(int));
			table.Columns.Add("ID", typeof(string));
			table.Columns.Add("LandID", typeof(string));
			table.Columns.Add("LandArea", typeof(decimal));
			table.Columns.Add("BeginDate", typeof(DateTime));
			table.Columns.Add("EndDate", typeof(DateTime));
			table.Columns.Add("Monthes", typeof(int));
			table.Columns.Add("LandClass", typeof(string));
			table.Columns.Add("LandClassName", typeof(string));
			table.Columns.Add("Rate", typeof(decimal));
			table.Columns.Add("InternalID", typeof(string));
			foreach (string field in new string[] { "TaxDue", "Deduction", "PriorPayment", "BalanceDue" })
				table.Columns.Add(field, typeof(decimal)).DefaultValue = 0m;
			Label title = new Label();
			title.Text = "城镇土地使用税纳税申报表";
			title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.SetBounds(0, 4, 1000, 28);
			labelHead = new Label();
			labelHead.SetBounds(0, 36, 1000, 20);
			gridControl = new GridControl();
			gridView = new GridView();
			gridControl.MainView = gridView;
			for (int i = 0; i < fields.Length; i++)
			{
				GridColumn column = new GridColumn();
				column.FieldName = fields[i];
				column.Caption = captions[i];
				column.VisibleIndex = i;
				column.Width = 76;
				// Every column except the four inputs is read-only in the grid.
				if (Array.IndexOf(inputs, fields[i]) < 0)
					column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
				// Footer sums for 本期应纳税额, 减免税额, 本期已缴税额 and 本期应补(退)税额.
				if (i >= 9)
				{
					column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
					column.SummaryItem.FieldName = fields[i];
				}
				gridView.Columns.Add(column);
			}
			gridView.OptionsView.ShowFooter = true;
			gridControl.DataSource = table;
			gridControl.SetBounds(0, 60, 1000, 300);
			gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
			labelCA = new Label();
			labelCA.SetBounds(0, 366, 600, 36);
			panelContent.Controls.Add(title);
			panelContent.Controls.Add(labelHead);
			panelContent.Controls.Add(gridControl);
			panelContent.Controls.Add(labelCA);
			Size = new Size(1030, 420);
			// Registers this page as the shared Instance.
			instance = this;
		}

		/// <summary>最近创建的页（窗体的页）</summary>
		public static UserControlSB017Grid Instance
		{
			get
			{
				// A page is created here only when none has been built yet.
				if (instance == null)
					instance = new UserControlSB017Grid();
				return instance;
			}
		}

		/// <summary>土地明细（LandUseHelper.LoadData填入，LandUseCalculator计算）</summary>
		public DataTable Table
		{
			get { return table; }
		}

		public override string Title
		{
			get { return "城镇土地使用税纳税申报表"; }
		}

		/// <summary>申报表文件名：SB版本_纳税人识别号_SB017_SB017_申报月份.xml</summary>
		public string SBFileName
		{
			get
			{
				// The version is "1" when there is no parent page or it has no version; the return
				// code appears twice, as in SB1_纳税人识别号_SB017_SB017_yyyyMM.xml.
				string version = ParentSbxmBase == null || ParentSbxmBase.Version == null ? "1" : ParentSbxmBase.Version;
				return "SB" + version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		private static decimal Number(DataRow row, string field)
		{
			// An empty cell counts as 0.
			return row[field] == DBNull.Value ? 0 : (decimal)row[field];
		}

		/// <summary>本期应补(退)税额合计</summary>
		public decimal SE
		{
			get
			{
				decimal se = 0;
				// CurrentRows leaves out deleted rows; balances of 120.50 and −20.00 sum to
				// 100.50.
				foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
					se += Number(row, "BalanceDue");
				return se;
			}
		}

		public SbxmAbstract SbxmAbstract
		{
			get
			{
				SbxmAbstract sbxmAbstract = new SbxmAbstract();
				sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
				sbxmAbstract.Nsrmc = NsrBasicInfor.Nsrmc;
				// The abstract lists this return and the deduction schedule together, plus the CA
				// signature when the environment saves one.
				sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM + ",FB144";
				sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC + "," + UserControlDeduction.Instance.Title;
				if (NsrEnvironment.SaveCASign)
				{
					sbxmAbstract.Sbbdm += ",CASign";
					sbxmAbstract.Sbbmc += ",CA签名";
				}
				sbxmAbstract.Sbblx = "0";
				sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
				sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
				sbxmAbstract.ZSXMDM = "14";
				sbxmAbstract.ZSXMMC = "城镇土地使用税";
				Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys data = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
				// The head total of a saved or read return is used when present; only without one
				// does the live grid sum appear, with two decimals.
				sbxmAbstract.SE = data != null && data.Head != null ? data.Head.SE : SE.ToString("0.00");
				return sbxmAbstract;
			}
		}

		/// <summary>新申报表时准备申报数据（窗体已读入保存的申报表时保留它）</summary>
		public override void LoadZenmetorData()
		{
			// A return the form already read is kept; only a missing one is replaced by an empty
			// return.
			if (ZenmetorData == null)
				ZenmetorData = new Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys();
		}

		/// <summary>保存过的申报表的土地明细代替核定带出的明细</summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
				+ "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
			Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys data = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
			calculating = true;
			if (data != null && data.Body != null && data.Body.TaxRows != null)
			{
				// Before the rows are replaced, the land classes already in the table supply the
				// display names; a saved class not among them shows its code.
				Hashtable names = new Hashtable();
				foreach (DataRow row in table.Rows)
					names[row["LandClass"]] = row["LandClassName"];
				// The rows already in the table are dropped, and the saved parcels replace them in
				// file order.
				table.Rows.Clear();
				foreach (TaxRow taxRow in data.Body.TaxRows)
				{
					DataRow row = table.NewRow();
					// Saved numbers and yyyyMMdd dates must parse, or loading throws; TaxDue,
					// Deduction and BalanceDue are not read back and hold their default 0 here.
					row["Index"] = int.Parse(taxRow.Index);
					row["ID"] = taxRow.ID;
					row["LandID"] = taxRow.LandID;
					row["LandClass"] = taxRow.LandClass;
					row["LandClassName"] = names.Contains(taxRow.LandClass) ? names[taxRow.LandClass] : taxRow.LandClass;
					row["Rate"] = decimal.Parse(taxRow.Rate);
					row["LandArea"] = decimal.Parse(taxRow.LandArea);
					row["Monthes"] = int.Parse(taxRow.Monthes);
					row["BeginDate"] = DateTime.ParseExact(taxRow.BeginDate, "yyyyMMdd", null);
					row["EndDate"] = DateTime.ParseExact(taxRow.EndDate, "yyyyMMdd", null);
					row["PriorPayment"] = decimal.Parse(taxRow.PriorPayment);
					table.Rows.Add(row);
				}
			}
			calculating = false;
			// Only a return still in the outbox folder can be edited.
			gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			gridControl.RefreshDataSource();
		}

		/// <summary>改了面积、期间或已缴税额：重算月数与全表</summary>
		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Changes to read-only columns, and writes made while calculating, are ignored.
			if (calculating || Array.IndexOf(inputs, e.Column.FieldName) < 0)
				return;
			DataRow row = gridView.GetDataRow(e.RowHandle);
			if (row == null)
				return;
			calculating = true;
			try
			{
				// Months are recomputed only when both dates are set.
				if (row["BeginDate"] is DateTime && row["EndDate"] is DateTime)
					row["Monthes"] = ReportHelper.GetMonthes((DateTime)row["BeginDate"], (DateTime)row["EndDate"]);
				// Recomputes every row, not just this one; the flag keeps the cell writes it makes
				// from re-entering this handler, and finally clears the flag even if the
				// calculation throws.
				LandUseMediator.Instance.CalculateAll();
			}
			finally
			{
				calculating = false;
			}
			// Raised after the flag is cleared, once the calculation is complete.
			TrigZenmetorChangedEvent();
		}

		public override void PostEditor()
		{
			// Closes any open cell editor and commits the current row, so a value typed but not
			// yet committed reaches the table before Save reads it.
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
		}

		/// <summary>
		/// 把土地明细写入申报表（表头与税额）。A parcel whose period ends before it begins is an
		/// error: the user is told, HasErrors is set and the form writes nothing.
		/// </summary>
		public override void Save(object sender)
		{
			PostEditor();
			HasErrors = false;
			Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys data = sender as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
			// A new return (none saved yet) becomes this page's data, which the form then writes.
			if (data == null)
				ZenmetorData = data = new Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys();
			ArrayList rows = new ArrayList();
			// Deleted rows are skipped.
			foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
			{
				// A missing date counts as the same error as an end before the start; the first
				// such row stops the save, and the message numbers it by its position among the
				// rows checked so far.
				if (!(row["BeginDate"] is DateTime) || !(row["EndDate"] is DateTime) || (DateTime)row["EndDate"] < (DateTime)row["BeginDate"])
				{
					HasErrors = true;
					MessageBox.Show(this, "第" + (rows.Count + 1) + "行所属期止不能早于所属期起！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				TaxRow taxRow = new TaxRow();
				// Parcels are renumbered 1, 2, 3… in table order, whatever Index they had.
				taxRow.Index = (rows.Count + 1).ToString();
				taxRow.ID = row["ID"] as string;
				taxRow.LandID = row["LandID"] as string;
				taxRow.LandClass = row["LandClass"] as string;
				taxRow.TaxTypeCode = "14";
				// The land class also serves as the tax code, and the full area as the taxable
				// area.
				taxRow.TaxCode = row["LandClass"] as string;
				taxRow.Rate = Number(row, "Rate").ToString();
				taxRow.LandArea = Number(row, "LandArea").ToString();
				taxRow.TaxableLandArea = taxRow.LandArea;
				taxRow.Monthes = row["Monthes"].ToString();
				taxRow.BeginDate = ((DateTime)row["BeginDate"]).ToString("yyyyMMdd");
				taxRow.EndDate = ((DateTime)row["EndDate"]).ToString("yyyyMMdd");
				taxRow.TaxDue = Number(row, "TaxDue").ToString();
				taxRow.Deduction = Number(row, "Deduction").ToString();
				taxRow.PriorPayment = Number(row, "PriorPayment").ToString();
				taxRow.BalanceDue = Number(row, "BalanceDue").ToString();
				rows.Add(taxRow);
			}
			// The head is rebuilt only after every row has passed; a failed save leaves the
			// return's previous head and rows as they were.
			data.Head = new TdsysHead();
			data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			data.Head.NSRMC = NsrBasicInfor.Nsrmc;
			data.Head.SBBDM = NsrEnvironment.SBXMDM;
			data.Head.SBBMC = NsrEnvironment.SBXMMC;
			data.Head.SBBLX = "0";
			data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			data.Head.SSQS = SSQS.ToString("yyyyMMdd");
			data.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
			data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			data.Head.ZSXMDM = "14";
			data.Head.ZSXMMC = "城镇土地使用税";
			data.Head.SE = SE.ToString("0.00");
			// An existing body is kept, but its header and rows are replaced.
			if (data.Body == null)
				data.Body = new TdsysBody();
			data.Body.DataHead = new TdsysBodyDataHead();
			data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			data.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			data.Body.DataHead.DZ = NsrBasicInfor.Jydz;
			data.Body.DataHead.DH = NsrBasicInfor.Lxdh;
			data.Body.TaxRows = (TaxRow[])rows.ToArray(typeof(TaxRow));
			// Any CA signature held on the return is dropped with each save.
			data.CASign = null;
		}

		public void Print()
		{
			ReportPrint();
		}

		public void PrintPreview()
		{
			ReportPrintPreview();
		}

		public void PageSetup()
		{
			// Uses the page-setup key from the base page together with the account directory.
			new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory).ShowDialog(this);
		}

		protected override Label caLabel
		{
			get { return labelCA; }
		}

		public override Point CALocation
		{
			// The CA label's top, 600 pixels in, beside labelCA's 600-pixel width.
			get { return new Point(600, labelCA.Top); }
		}
	}
}
