/*
 * Provides a DevExpress grid for editing the deduction-voucher rows of SB004, shared as one
 * instance. LoadZenmetorData fills two lookup tables (allowed items and voucher kinds) and the row
 * table from the return. Grid events then keep each row's item names, the numbering, the totals
 * line and the change notifications in step. Save turns every non-deleted row that has an item
 * into a BusinessTaxDetailRow and hands the array to SaveRows. FBDM, LoadRows and SaveRows are
 * virtual, so a subclass can read and write another section of another return. Both Check and
 * ValidateRow enforce that column 8 is not above column 6.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor.Yys;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Yys
{
	/// <summary>
	/// 营业税营业额减除项目明细表（SB004 的附表，Body/Datajcmx，行 FB004Row），for its
	/// callers, FormYys here and FormJryys of part 059 (through its subclass UserControlJCMXGrid),
	/// as the old grid of part 021. One row a deduction voucher: 税目, 应税项目, 序号, 减除凭证种类,
	/// 凭证号码, 开具金额, 开具日期, 本期应减除金额 (column 8, which may not exceed column 6). The sums of
	/// column 8 by item (DataRows) are the main table's 减除额.
	/// </summary>
	public class UserControlJCMXGridSB004 : UserControlSBXMBase
	{
		protected DevExpress.XtraGrid.GridControl gridControl1;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnZSPM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXH;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKJJE;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBQJCJE;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditZSPM;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPZZL;
		protected DataTable dataTableJCMX;
		protected DataTable dataTableZSPM;
		private DataTable dataTablePZZL;
		private Panel panelHeader;
		private Panel panelFoot;
		private Label labelTitle;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelSSRQ;
		private Label labelSum;
		private Label labelCASignContent;

		/// <summary>
		/// Backing field for Instance. It is replaced once its control is disposed.
		/// </summary>
		private static UserControlJCMXGridSB004 instance;

		/// <summary>The one sheet all SB004 forms show (a new one once the last was disposed).</summary>
		public static UserControlJCMXGridSB004 Instance
		{
			get
			{
				// A caller that keeps the old reference may hold a disposed control after this
				// getter has built a new one.
				if (instance == null || instance.IsDisposed)
					instance = new UserControlJCMXGridSB004();
				return instance;
			}
		}

		/// <summary>可删除状态改变（窗体据此设置“删除”按钮）</summary>
		public event EventHandler UpdateToolBar;

		/// <summary>
		/// Protected, so instances come only through Instance or from a subclass.
		/// </summary>
		protected UserControlJCMXGridSB004()
		{
			InitializeComponent();
		}

		#region 界面
		/// <summary>
		/// Columns are appended to gridView1 in call order, so the order of the AddColumn calls
		/// sets the on-screen order 1 to 8.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn AddColumn(string fieldName, string caption, int width)
		{
			DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
			column.FieldName = fieldName;
			column.Caption = caption;
			column.Name = "gridColumn" + fieldName;
			column.Width = width;
			column.Visible = true;
			gridView1.Columns.Add(column);
			return column;
		}

		private static Label NewLabel(string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(x, y);
			label.Size = new Size(width, 18);
			label.TextAlign = ContentAlignment.MiddleLeft;
			return label;
		}

		/// <summary>
		/// Builds three tables. dataTableJCMX is bound to the grid, with both amounts defaulting to
		/// 0. dataTableZSPM feeds the item lookup, which stores ZSPMDM and shows ZSPMMC.
		/// dataTablePZZL feeds the voucher-kind lookup. The new-item row lets the user append rows,
		/// and both RowChanged and RowDeleted refresh the totals line. The header and footer panels
		/// are kept in fields so that printing can reuse them.
		/// </summary>
		private void InitializeComponent()
		{
			dataTableJCMX = new DataTable("TableJCMX");
			dataTableJCMX.Columns.Add("ZSXMDM");
			dataTableJCMX.Columns.Add("ZSXMMC");
			dataTableJCMX.Columns.Add("ZSPMDM");
			dataTableJCMX.Columns.Add("ZSPMMC");
			dataTableJCMX.Columns.Add("XH", typeof(int));
			dataTableJCMX.Columns.Add("JCPZZLDM");
			dataTableJCMX.Columns.Add("JCPZZLMC");
			dataTableJCMX.Columns.Add("JCPZHM");
			dataTableJCMX.Columns.Add("JCPZKJJE", typeof(decimal)).DefaultValue = 0m;
			dataTableJCMX.Columns.Add("JCPZKJRQ", typeof(DateTime));
			dataTableJCMX.Columns.Add("BQJCJE", typeof(decimal)).DefaultValue = 0m;
			dataTableZSPM = new DataTable("TableZSPM");
			dataTableZSPM.Columns.Add("ZSPMDM");
			dataTableZSPM.Columns.Add("ZSPMMC");
			dataTableZSPM.Columns.Add("ZSXMDM");
			dataTableZSPM.Columns.Add("ZSXMMC");
			dataTablePZZL = new DataTable("TablePZZL");
			dataTablePZZL.Columns.Add("PZZLDM");
			dataTablePZZL.Columns.Add("PZZLMC");

			repositoryItemLookUpEditZSPM = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			repositoryItemLookUpEditZSPM.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC") });
			repositoryItemLookUpEditZSPM.DataSource = dataTableZSPM;
			repositoryItemLookUpEditZSPM.DisplayMember = "ZSPMMC";
			repositoryItemLookUpEditZSPM.ValueMember = "ZSPMDM";
			repositoryItemLookUpEditZSPM.NullString = "";
			repositoryItemLookUpEditZSPM.ShowHeader = false;
			repositoryItemLookUpEditPZZL = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			repositoryItemLookUpEditPZZL.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PZZLMC") });
			repositoryItemLookUpEditPZZL.DataSource = dataTablePZZL;
			repositoryItemLookUpEditPZZL.DisplayMember = "PZZLMC";
			repositoryItemLookUpEditPZZL.ValueMember = "PZZLDM";
			repositoryItemLookUpEditPZZL.NullString = "";
			repositoryItemLookUpEditPZZL.ShowHeader = false;

			gridControl1 = new DevExpress.XtraGrid.GridControl();
			gridControl1.Name = "gridControl1";
			gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl1);
			gridView1.Name = "gridView1";
			gridControl1.MainView = gridView1;
			gridControl1.DataSource = dataTableJCMX;
			gridView1.OptionsView.ShowGroupPanel = false;
			gridView1.OptionsView.ColumnAutoWidth = false;
			gridView1.OptionsView.ShowNewItemRow = true;
			gridView1.OptionsMenu.EnableColumnMenu = false;
			gridColumnXM = AddColumn("ZSXMMC", "税目\r\n1", 80);
			gridColumnZSPM = AddColumn("ZSPMDM", "应税项目\r\n2", 130);
			gridColumnZSPM.ColumnEdit = repositoryItemLookUpEditZSPM;
			gridColumnXH = AddColumn("XH", "序号\r\n3", 44);
			AddColumn("JCPZZLDM", "减除凭证种类\r\n4", 110).ColumnEdit = repositoryItemLookUpEditPZZL;
			AddColumn("JCPZHM", "减除凭证号码\r\n5", 110);
			gridColumnKJJE = AddColumn("JCPZKJJE", "减除凭证开具金额\r\n6", 120);
			DevExpress.XtraGrid.Columns.GridColumn date = AddColumn("JCPZKJRQ", "减除凭证开具日期\r\n7", 120);
			date.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			date.DisplayFormat.FormatString = "yyyy年M月d日";
			gridColumnBQJCJE = AddColumn("BQJCJE", "本期应减除金额\r\n8应≤6", 120);
			gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
			gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView1_ShowingEditor);
			gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(gridView1_ValidateRow);
			gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(gridView1_InvalidRowException);
			gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
			dataTableJCMX.RowChanged += new DataRowChangeEventHandler(dataTableJCMX_RowChanged);
			dataTableJCMX.RowDeleted += new DataRowChangeEventHandler(dataTableJCMX_RowChanged);

			panelHeader = new Panel();
			panelHeader.Dock = DockStyle.Top;
			panelHeader.Height = 80;
			labelTitle = NewLabel("营业税营业额减除项目明细表", 0, 0, 830);
			labelTitle.Dock = DockStyle.Top;
			labelTitle.Height = 36;
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelNSRSBH = NewLabel("", 8, 40, 380);
			labelNSRMC = NewLabel("", 8, 58, 380);
			labelSSRQ = NewLabel("", 420, 58, 400);
			panelHeader.Controls.AddRange(new Control[] { labelNSRSBH, labelNSRMC, labelSSRQ, labelTitle });

			panelFoot = new Panel();
			panelFoot.Dock = DockStyle.Bottom;
			panelFoot.Height = 60;
			labelSum = NewLabel("", 8, 2, 800);
			labelCASignContent = NewLabel("", 8, 24, 800);
			labelCASignContent.Height = 32;
			panelFoot.Controls.AddRange(new Control[] { labelSum, labelCASignContent });

			gridControl1.Dock = DockStyle.Fill;
			panelContent.Controls.Add(gridControl1);
			panelContent.Controls.Add(panelHeader);
			panelContent.Controls.Add(panelFoot);
			Name = GetType().Name;
			Size = new Size(860, 560);
		}
		#endregion

		#region 属性
		public override string Title
		{
			get { return "减除项目明细表"; }
		}

		protected override string XSLKey
		{
			// Tied to FBDM, so a subclass that overrides FBDM also changes the stylesheet key.
			get { return FBDM; }
		}

		/// <summary>附表代码</summary>
		protected virtual string FBDM
		{
			get { return "FB004"; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		/// <summary>当前行可以删除</summary>
		public bool EnableDelete
		{
			// GetDataRow gives null for the new-item row or when no row is focused, so deletion is
			// offered only on a real row.
			get { return gridView1.GetDataRow(gridView1.FocusedRowHandle) != null; }
		}

		/// <summary>按应税项目汇总的本期应减除金额（列8）</summary>
		public Hashtable DataRows
		{
			get
			{
				// For example, rows A 100, A 50 and B 30 give {A: 150, B: 30}, keyed by ZSPMDM
				// with decimal values. Rows without an item are left out.
				Hashtable ht = new Hashtable();
				foreach (DataRow row in dataTableJCMX.Rows)
				{
					if (row.RowState == DataRowState.Deleted || row["ZSPMDM"] == DBNull.Value || (string)row["ZSPMDM"] == string.Empty)
						continue;
					string zspmdm = (string)row["ZSPMDM"];
					ht[zspmdm] = (ht.Contains(zspmdm) ? (decimal)ht[zspmdm] : 0m) + Amount(row, "BQJCJE");
				}
				return ht;
			}
		}

		private static decimal Amount(DataRow row, string column)
		{
			// An empty cell counts as 0 in every sum and comparison.
			return row[column] == DBNull.Value ? 0m : (decimal)row[column];
		}

		/// <summary>明细表填有记录（已选择应税项目的行）</summary>
		public bool ExistRecords()
		{
			// Commits a pending cell edit first, so an item chosen but not yet committed still
			// counts.
			gridView1.CloseEditor();
			gridView1.UpdateCurrentRow();
			return DataRows.Count > 0;
		}
		#endregion

		#region 载入
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
			labelNSRMC.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc;
			labelSSRQ.Text = "税款所属时间：自 " + SSQS.ToString("yyyy 年 M 月 d 日") + " 至 " + SSQZ.ToString("yyyy 年 M 月 d 日");
			// Rows can be edited or added only while the return is in the ToSend folder. In any
			// other folder the grid is read-only.
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
			gridView1.OptionsBehavior.Editable = editable;
			gridView1.OptionsView.ShowNewItemRow = editable;
			RefreshSummaryLine();
			ZenmetorControlLoaded = true;
		}

		/// <summary>
		/// 载入：the items of the business tax assessment (ZSXMDM 02) the form accepts, the voucher
		/// kinds of the code table DM_DJ_JCPZZL (减除种类 1), and the saved rows.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Keeps only rows with ZSXMDM "02" that the parent form accepts through ValidateSZPM,
			// and drops duplicate codes. Quotes are doubled for the Select filter. Without a
			// ParentSbxmBase the item list stays empty.
			dataTableZSPM.Rows.Clear();
			if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
				foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
					if (row.ZSXMDM == "02" && ParentSbxmBase != null && ParentSbxmBase.ValidateSZPM(row)
						&& dataTableZSPM.Select("ZSPMDM='" + row.ZSPMDM.Replace("'", "''") + "'").Length == 0)
						dataTableZSPM.Rows.Add(new object[] { row.ZSPMDM, row.ZSPMDM_MC, row.ZSXMDM, row.ZSXMDM_MC });
			dataTablePZZL.Rows.Clear();
			// An empty file name leaves no voucher kinds. Only kinds with JCZLDM "1" are offered.
			string pzzlFile = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DM_DJ_JCPZZL");
			if (pzzlFile.Length > 0)
			{
				DM_DJ_JCPZZL pzzl = StaticLib.DeSerialize(pzzlFile, typeof(DM_DJ_JCPZZL)) as DM_DJ_JCPZZL;
				if (pzzl != null && pzzl.Items != null)
					foreach (DM_DJ_JCPZZLRow row in pzzl.Items)
						if (row.JCZLDM == "1")
							dataTablePZZL.Rows.Add(new object[] { row.JCPZDM, row.JCPZMC });
			}

			// Cleared first, so that loading again replaces the rows instead of appending to them.
			dataTableJCMX.Rows.Clear();
			BusinessTaxDetailRow[] rows = LoadRows();
			if (rows != null)
				foreach (BusinessTaxDetailRow row in rows)
				{
					DataRow dataRow = dataTableJCMX.NewRow();
					dataRow["XH"] = StaticLib.ToDecimal(row.XH);
					dataRow["ZSXMDM"] = row.XM;
					dataRow["ZSXMMC"] = row.XMMC;
					dataRow["ZSPMDM"] = row.ZSPMDM;
					dataRow["ZSPMMC"] = row.ZSPMMC;
					dataRow["JCPZZLDM"] = row.JCPZZL;
					dataRow["JCPZZLMC"] = row.JCPZZLMC;
					dataRow["JCPZHM"] = row.JCPZHM;
					// Dates are stored as eight-digit yyyyMMdd text. A null or empty value gives
					// an empty cell.
					if (row.JCKJRQ == null || row.JCKJRQ.Length == 0)
						dataRow["JCPZKJRQ"] = DBNull.Value;
					else
						dataRow["JCPZKJRQ"] = DateTime.ParseExact(row.JCKJRQ, "yyyyMMdd", null);
					dataRow["JCPZKJJE"] = StaticLib.ToDecimal(row.JCKJJE);
					dataRow["BQJCJE"] = StaticLib.ToDecimal(row.JCDKJE);
					dataTableJCMX.Rows.Add(dataRow);
				}
		}

		/// <summary>申报表中保存的明细行</summary>
		protected virtual BusinessTaxDetailRow[] LoadRows()
		{
			// Returns null when the data is not a BusinessTaxReturnData or has no body or section,
			// and LoadZenmetorData treats null as no rows.
			BusinessTaxReturnData yys = ZenmetorData as BusinessTaxReturnData;
			if (yys == null || yys.Body == null || yys.Body.Datajcmx == null)
				return null;
			return yys.Body.Datajcmx.DataRows;
		}
		#endregion

		#region 保存
		/// <summary>把明细行写入申报表（sender是BusinessTaxReturnData或子类的申报表）</summary>
		public override void Save(object sender)
		{
			// Commits the cell being edited so its value is saved.
			gridView1.CloseEditor();
			gridView1.UpdateCurrentRow();
			ArrayList rows = new ArrayList();
			foreach (DataRow dataRow in dataTableJCMX.Rows)
			{
				if (dataRow.RowState == DataRowState.Deleted || dataRow["ZSPMDM"] == DBNull.Value || (string)dataRow["ZSPMDM"] == string.Empty)
					continue;
				BusinessTaxDetailRow row = new BusinessTaxDetailRow();
				row.XH = dataRow["XH"].ToString();
				row.XM = dataRow["ZSXMDM"] as string;
				row.XMMC = dataRow["ZSXMMC"] as string;
				row.ZSPMDM = (string)dataRow["ZSPMDM"];
				row.ZSPMMC = dataRow["ZSPMMC"] as string;
				row.JCXH = row.XH;
				row.JCPZZL = dataRow["JCPZZLDM"] as string;
				// The kind name is looked up from the code through the lookup editor, because rows
				// edited in the grid or imported never fill the JCPZZLMC column.
				row.JCPZZLMC = repositoryItemLookUpEditPZZL.GetDisplayValueByKeyValue(row.JCPZZL) as string;
				row.JCPZHM = dataRow["JCPZHM"] as string;
				row.JCKJJE = Amount(dataRow, "JCPZKJJE").ToString();
				// Written back in the same yyyyMMdd form that loading parses, or as empty text
				// when there is no date.
				row.JCKJRQ = dataRow["JCPZKJRQ"] == DBNull.Value ? string.Empty : ((DateTime)dataRow["JCPZKJRQ"]).ToString("yyyyMMdd");
				row.JCDKJE = Amount(dataRow, "BQJCJE").ToString();
				rows.Add(row);
			}
			SaveRows(sender, (BusinessTaxDetailRow[])rows.ToArray(typeof(BusinessTaxDetailRow)));
		}

		/// <summary>把明细行放进申报表</summary>
		protected virtual void SaveRows(object zenmetor, BusinessTaxDetailRow[] rows)
		{
			// Replaces the whole section on every save. The head carries FBDM, the taxpayer name,
			// the period as "yyyyMMdd-yyyyMMdd" and the current date.
			BusinessTaxReturnData yys = zenmetor as BusinessTaxReturnData;
			yys.Body.Datajcmx = new BusinessTaxDetailBody();
			yys.Body.Datajcmx.DataHead = new YysFBDataHead();
			yys.Body.Datajcmx.DataHead.FBDM = FBDM;
			yys.Body.Datajcmx.DataHead.NSRMC = NsrEnvironment.Nsrmc;
			yys.Body.Datajcmx.DataHead.SKSSQ = SSQS.ToString("yyyyMMdd") + "-" + SSQZ.ToString("yyyyMMdd");
			yys.Body.Datajcmx.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			yys.Body.Datajcmx.DataRows = rows;
		}

		/// <summary>审核：每一行的本期应减除金额（列8）不能大于减除凭证开具金额（列6）</summary>
		public bool Check()
		{
			// Stops at the first offending row with a message. For example, column 6 = 100 and
			// column 8 = 120 fails. Rows without an item are not checked.
			foreach (DataRow row in dataTableJCMX.Rows)
				if (row.RowState != DataRowState.Deleted && row["ZSPMDM"] != DBNull.Value && Amount(row, "BQJCJE") > Amount(row, "JCPZKJJE"))
				{
					MessageBox.Show(this, "《营业税营业额减除项目明细表》第" + row["XH"] + "行：列8[本期应减除金额] 应≤ 列6[减除凭证开具金额]！",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			return true;
		}
		#endregion

		#region 编辑
		/// <summary>Numbers the rows with an item 1, 2, … and refreshes the totals line.</summary>
		private void CalculateXH()
		{
			// Only rows with an item are numbered. For example, if rows 1 and 3 have items and row
			// 2 does not, they become 1 and 2, and row 2 keeps whatever XH it had.
			int xh = 1;
			foreach (DataRow row in dataTableJCMX.Rows)
				if (row.RowState != DataRowState.Deleted && row["ZSPMDM"] != DBNull.Value)
					row["XH"] = xh++;
			RefreshSummaryLine();
		}

		private void RefreshSummaryLine()
		{
			// The totals include rows without an item, unlike DataRows and Save.
			decimal kjje = 0, bqjcje = 0;
			foreach (DataRow row in dataTableJCMX.Rows)
				if (row.RowState != DataRowState.Deleted)
				{
					kjje += Amount(row, "JCPZKJJE");
					bqjcje += Amount(row, "BQJCJE");
				}
			labelSum.Text = "减除凭证开具金额合计： " + kjje.ToString("#,##0.00") + "    本期应减除金额合计： " + bqjcje.ToString("#,##0.00");
		}

		private void dataTableJCMX_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			RefreshSummaryLine();
		}

		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Edits to XH trigger no further work.
			if (e.Column.FieldName == "XH")
				return;
			DataRow row = gridView1.GetDataRow(e.RowHandle);
			if (row == null)
				return;
			if (e.Column.FieldName == "ZSPMDM")
			{
				// Choosing an item copies its name and tax item from the lookup, and an unknown
				// code clears them. Numbering runs only the first time a row gets an item, while
				// its XH is still empty.
				DataRow[] items = dataTableZSPM.Select("ZSPMDM='" + (row["ZSPMDM"] as string ?? "").Replace("'", "''") + "'");
				row["ZSPMMC"] = items.Length > 0 ? items[0]["ZSPMMC"] : DBNull.Value;
				row["ZSXMDM"] = items.Length > 0 ? items[0]["ZSXMDM"] : DBNull.Value;
				row["ZSXMMC"] = items.Length > 0 ? items[0]["ZSXMMC"] : DBNull.Value;
				if (row["XH"] == DBNull.Value)
					CalculateXH();
			}
			// Only the item and column 8 feed the main table's deduction, so only their edits
			// raise the change event.
			if (e.Column.FieldName == "ZSPMDM" || e.Column.FieldName == "BQJCJE")
				TrigZenmetorChangedEvent();
			RefreshSummaryLine();
		}

		private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The item column is always editable, XH and ZSXMMC never are, and any other column
			// opens only once the row has an item.
			if (gridView1.FocusedColumn == null || gridView1.FocusedColumn.FieldName == "ZSPMDM")
				return;
			if (gridView1.FocusedColumn.FieldName == "XH" || gridView1.FocusedColumn.FieldName == "ZSXMMC")
			{
				e.Cancel = true;
				return;
			}
			object obj = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridColumnZSPM);
			if (obj == null || obj == DBNull.Value)
			{
				MessageBox.Show(this, "请先选择应税项目！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
		}

		private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			DataRow row = gridView1.GetDataRow(e.RowHandle);
			// Keeps focus on a row whose column 8 exceeds column 6. For example, 100 and 100.01 is
			// rejected. InvalidRowException then supplies the message text.
			if (row != null && Amount(row, "BQJCJE") > Amount(row, "JCPZKJJE"))
			{
				e.Valid = false;
				gridView1.SetColumnError(gridColumnBQJCJE, "8应≤6");
			}
		}

		private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			e.WindowCaption = "错误";
			e.ErrorText = "列8[本期应减除金额] 应≤ 列6[减除凭证开具金额]";
		}

		private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (UpdateToolBar != null)
				UpdateToolBar(this, EventArgs.Empty);
		}

		/// <summary>删除选定行</summary>
		public void Delete()
		{
			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			// Sorted handles are deleted from the highest down, so earlier deletions do not shift
			// the handles still to be deleted.
			int[] selected = gridView1.GetSelectedRows();
			Array.Sort(selected);
			for (int i = selected.Length - 1; i >= 0; i--)
				gridView1.DeleteRow(selected[i]);
			// Renumbers the remaining rows, notifies the form and lets it update its delete
			// button.
			CalculateXH();
			TrigZenmetorChangedEvent();
			if (UpdateToolBar != null)
				UpdateToolBar(this, EventArgs.Empty);
		}
		#endregion

		#region 导入与打印
		/// <summary>
		/// 从Excel导入明细：the first sheet, read through the OleDb provider (Jet), one voucher a row
		/// after the heading (应税项目代码, 凭证种类代码, 凭证号码, 开具金额, 开具日期, 本期应减除金额).
		/// The provider is asked for by its name (DbProviderFactories), so that where it is missing
		/// (Mono has no OleDb) the import ends with its message rather than the program.
		/// </summary>
		public void ImportExcel(string fileName)
		{
			// Jet 4.0 with Excel 8.0 reads .xls workbooks. HDR=YES treats the first row as the
			// heading, and IMEX=1 reads mixed-type columns as text.
			string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
			try
			{
				DataTable sheet = new DataTable();
				System.Data.Common.DbProviderFactory factory = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
				using (System.Data.Common.DbConnection conn = factory.CreateConnection())
				{
					conn.ConnectionString = connection;
					conn.Open();
					// The first table the schema lists is taken as the sheet.
					string table = (string)conn.GetSchema("Tables").Rows[0]["TABLE_NAME"];
					System.Data.Common.DbDataAdapter adapter = factory.CreateDataAdapter();
					adapter.SelectCommand = conn.CreateCommand();
					// Closing brackets are doubled so that a sheet name containing one still forms
					// a valid quoted name.
					adapter.SelectCommand.CommandText = "SELECT * FROM [" + table.Replace("]", "]]") + "]";
					adapter.Fill(sheet);
				}
				foreach (DataRow source in sheet.Rows)
				{
					// Rows whose first column is empty are skipped.
					if (source[0] == DBNull.Value || source[0].ToString().Trim().Length == 0)
						continue;
					DataRow row = dataTableJCMX.NewRow();
					row["ZSPMDM"] = source[0].ToString().Trim();
					DataRow[] items = dataTableZSPM.Select("ZSPMDM='" + ((string)row["ZSPMDM"]).Replace("'", "''") + "'");
					// An unknown item code is still imported, but without its name or tax item.
					if (items.Length > 0)
					{
						row["ZSPMMC"] = items[0]["ZSPMMC"];
						row["ZSXMDM"] = items[0]["ZSXMDM"];
						row["ZSXMMC"] = items[0]["ZSXMMC"];
					}
					row["JCPZZLDM"] = source[1].ToString();
					row["JCPZHM"] = source[2].ToString();
					row["JCPZKJJE"] = StaticLib.ToDecimal(source[3]);
					// The date is set only when the provider returns a DateTime. Otherwise the
					// cell stays empty.
					if (source[4] is DateTime)
						row["JCPZKJRQ"] = source[4];
					row["BQJCJE"] = StaticLib.ToDecimal(source[5]);
					dataTableJCMX.Rows.Add(row);
				}
				// Imported rows are appended after the existing ones and numbered together with
				// them.
				CalculateXH();
				TrigZenmetorChangedEvent();
			}
			catch (Exception ex)
			{
				// Rows added before a failure stay in the table, but they are not renumbered and
				// no change event is raised.
				StaticLib.WrtieErrorLog(ex.ToString());
				MessageBox.Show(this, "导入失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private Bravotix.Qyd.Print.GridReportLink CreateLink()
		{
			DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			// Page settings are kept per control type in the account directory. The header and
			// footer panels print above and below the grid, so they show whatever
			// LoadZenmetorControl last wrote into them.
			new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(GetType().Name, NsrEnvironment.AccountDirectory).ZenmetorPageSetup(ref printingSystem);
			Bravotix.Qyd.Print.GridReportLink link = new Bravotix.Qyd.Print.GridReportLink(printingSystem, gridControl1);
			link.HeadContainer = panelHeader;
			link.FootContainer = panelFoot;
			return link;
		}

		public void PrintPreview()
		{
			CreateLink().PrintPreview(this);
		}

		public void Print()
		{
			CreateLink().Print();
		}
		#endregion
	}
}
