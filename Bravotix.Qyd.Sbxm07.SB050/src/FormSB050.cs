/*
 * Builds the consumption-tax return form. The constructor lays out a row of fixed-width column
 * captions. LoadZenmetorData then fills szpmTable with the assessed items and reads any saved
 * return, and LoadZenmetorControl stacks one UserControlSB050Row per item or saved line under the
 * captions. LoadZenmetorData must run first, because LoadZenmetorControl reads both szpmTable and
 * ZenmetorData. Rows raise BeforeZSPMSelect, which the form cancels for a code already used
 * elsewhere, and ValueChanged, which refreshes the total label. Save gathers the filled rows,
 * their subtotals and the head into a ConsumptionTax2, optionally signs it and writes it to the
 * to-send directory.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB050
{
	/// <summary>
	/// 消费税申报表窗体（SB050）：the host of UserControlSB050Row, laid out as FormSB055
	/// and 089's FormXfs (same columns, same data): one row
	/// per assessed consumption-tax item (DJ_SZPM), each picking its item in the row's list (an item
	/// chosen in another row is refused); the head's tax is the rows' 未纳税额当月数. Saved as
	/// SB版本_纳税人识别号_SB050_SB050_yyyyMM.xml (ConsumptionTax2, root Xfs).
	/// </summary>
	public class FormSB050 : SbxmBase
	{
		/// <summary>
		/// Column captions, index-aligned with widths; their count decides how many header labels
		/// the constructor creates.
		/// </summary>
		private static readonly string[] titles = { "征收品目代码", "征税项目", "销售额（数量）", "税率(%)", "外购或委托加工已纳税款",
			"应纳税额当月数", "应纳税额累计数", "已纳税额当月数", "已纳税额累计数", "未纳税额当月数", "未纳税额累计数" };
		/// <summary>
		/// Pixel widths that add up to 984, the width LoadZenmetorControl gives panelRows and
		/// labelSE, so changing a width means changing that figure as well.
		/// </summary>
		private static readonly int[] widths = { 72, 104, 88, 44, 88, 98, 98, 98, 98, 98, 98 };

		private ToolBar toolBar;
		private ToolBarButton toolBarSave, toolBarPrint, toolBarPreview, toolBarClose;
		private Panel panelContent;
		private Panel panelRows;
		private Label labelSE;
		/// <summary>
		/// The row controls in display order; LoadZenmetorControl rebuilds the list, and SE, Save
		/// and the duplicate check all walk it.
		/// </summary>
		private ArrayList rows = new ArrayList();
		/// <summary>
		/// Assessed items keyed by ZSPMDM; LoadZenmetorData fills it and every row receives it as
		/// its pick list.
		/// </summary>
		private DataTable szpmTable;

		public FormSB050()
		{
			toolBar = new ToolBar();
			toolBarSave = NewButton("保存", 1);
			toolBarPrint = NewButton("打印", 3);
			toolBarPreview = NewButton("预览", 4);
			toolBarClose = NewButton("关闭", 6);
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.ImageList = imageListToolBar;
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			panelContent = new Panel();
			panelContent.AutoScroll = true;
			panelContent.Dock = DockStyle.Fill;
			panelRows = new Panel();
			panelRows.BackColor = Color.White;
			panelRows.Location = new Point(8, 8);
			// Header labels are laid left to right, each 40 pixels tall, with x accumulating the
			// widths; rows are later placed from y 40 down.
			int x = 0;
			for (int i = 0; i < titles.Length; i++)
			{
				Label label = new Label();
				label.Text = titles[i];
				label.BorderStyle = BorderStyle.FixedSingle;
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.SetBounds(x, 0, widths[i], 40);
				panelRows.Controls.Add(label);
				x += widths[i];
			}
			// The total label is added without a position, which is set only once
			// LoadZenmetorControl knows the row count.
			labelSE = new Label();
			panelRows.Controls.Add(labelSE);
			panelContent.Controls.Add(panelRows);
			Controls.Add(panelContent);
			Controls.Add(toolBar);
			ClientSize = new Size(1010, 420);
			Text = "消费税申报表";
			WindowState = FormWindowState.Maximized;
		}

		private ToolBarButton NewButton(string text, int imageIndex)
		{
			ToolBarButton button = new ToolBarButton(text);
			button.ImageIndex = imageIndex;
			toolBar.Buttons.Add(button);
			return button;
		}

		private string sbFileName
		{
			// The same name is used both to read the saved return and to write it on save.
			get { return GetZenmetorFileName(NsrEnvironment.SBXMDM, NsrEnvironment.SBNY.ToString("yyyyMM")); }
		}

		private string dataDirectory
		{
			// Reading follows the current folder, while Save always writes to the to-send
			// directory.
			get { return NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory; }
		}

		/// <summary>读取核定的消费税品目（品目代码、名称、税率）与保存过的申报表</summary>
		public override void LoadZenmetorData()
		{
			szpmTable = new DataTable();
			szpmTable.Columns.Add("ZSPMDM");
			szpmTable.Columns.Add("ZSPMMC");
			szpmTable.Columns.Add("SL");
			// The primary key lets Rows.Find spot a code already added, so a code repeated in
			// DJ_SZPM keeps only its first name and rate.
			szpmTable.PrimaryKey = new DataColumn[] { szpmTable.Columns[0] };
			DJ_SZPM szpm = LoadSZPM(false);
			if (szpm != null && szpm.SZPM != null)
				foreach (DJ_SZPMRow row in szpm.SZPM)
					if (szpmTable.Rows.Find(row.ZSPMDM) == null)
						szpmTable.Rows.Add(row.ZSPMDM, row.ZSPMDM_MC, row.SL);
			string fileName = Path.Combine(dataDirectory, sbFileName);
			// VerifyCA is true exactly when a saved return exists in the directory being read.
			VerifyCA = File.Exists(fileName);
			ZenmetorData = File.Exists(fileName) ? StaticLib.DeSerialize(fileName, typeof(ConsumptionTax2)) : null;
			ConsumptionTax2 xfs = ZenmetorData as ConsumptionTax2;
			// Period dates are taken from the file only for sent returns; a to-send return keeps
			// the SSQS and SSQZ already on the form, and Save writes those into the head.
			if (xfs != null && NsrEnvironment.CurFolder == FolderType.Sent)
			{
				SSQS = DateTime.ParseExact(xfs.Head.SSQS, "yyyyMMdd", null);
				SSQZ = DateTime.ParseExact(xfs.Head.SSQZ, "yyyyMMdd", null);
			}
		}

		/// <summary>每个核定品目一行（保存过的行在前）</summary>
		public override void LoadZenmetorControl()
		{
			// Old rows are taken off the panel before the rebuild so that reloading does not stack
			// controls.
			foreach (UserControlSB050Row row in rows)
				panelRows.Controls.Remove(row);
			rows.Clear();
			ConsumptionTax2 xfs = ZenmetorData as ConsumptionTax2;
			// A missing body or missing rows are treated as zero saved lines.
			XfsBodyDataRowsRow[] saved = xfs == null || xfs.Body == null || xfs.Body.DataRows == null ? new XfsBodyDataRowsRow[0] : xfs.Body.DataRows;
			// The form shows whichever is larger, the saved lines or the assessed items: 2 saved
			// lines and 5 items give 5 rows, the first two loaded from the file and three blank.
			int count = Math.Max(saved.Length, szpmTable.Rows.Count);
			for (int i = 0; i < count; i++)
			{
				UserControlSB050Row row = new UserControlSB050Row();
				row.NsrEnvironment = NsrEnvironment;
				// Rows are 23 pixels tall beneath the 40-pixel header, so row 0 sits at y 40 and
				// row 2 at y 86.
				row.Location = new Point(0, 40 + i * 23);
				row.BeforeZSPMSelect += new CancelEventHandler(row_BeforeZSPMSelect);
				row.ValueChanged += new EventHandler(row_ValueChanged);
				panelRows.Controls.Add(row);
				rows.Add(row);
				// Handlers are wired and the row added before it loads, so any ValueChanged raised
				// while loading already reaches the form.
				row.LoadZenmetorControl(szpmTable, i < saved.Length ? saved[i] : null);
			}
			// The total label sits 8 pixels below the last row. With 5 rows, the rows end at 155,
			// the label starts at 163, and panelRows becomes 984 by 186.
			labelSE.SetBounds(0, 48 + count * 23, 984, 23);
			panelRows.Size = new Size(984, labelSE.Bottom);
			// Shows the total for the newly loaded rows even if none of them raised ValueChanged.
			row_ValueChanged(null, null);
			// Only a to-send return can be saved; a sent one opens for viewing and printing.
			toolBarSave.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
		}

		public override string GetLoadError()
		{
			// A new return cannot be filled without assessment data, but a sent return still
			// opens.
			if (NsrEnvironment.CurFolder == FolderType.ToSend && !ExistHeDing)
				return "本期该申报表无核定信息，不能填写！";
			return string.Empty;
		}

		/// <summary>已在其他行选择的品目不能再选</summary>
		private void row_BeforeZSPMSelect(object sender, CancelEventArgs e)
		{
			// An empty code is never counted as taken, and only other rows are compared with the
			// sender.
			UserControlSB050Row current = (UserControlSB050Row)sender;
			foreach (UserControlSB050Row row in rows)
				if (row != current && row.ZSPMDM != null && row.ZSPMDM.Length > 0 && row.ZSPMDM == current.ZSPMDM)
				{
					MessageBox.Show(this, "该征税项目已经选择！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					e.Cancel = true;
				}
		}

		/// <summary>未纳税额当月数合计（申报表的税额）</summary>
		public decimal SE
		{
			get
			{
				// Adds WJDYS over every row; blank rows contribute whatever their WJDYS holds.
				decimal se = 0;
				foreach (UserControlSB050Row row in rows)
					se += row.WJDYS;
				return se;
			}
		}

		private void row_ValueChanged(object sender, EventArgs e)
		{
			// Shared by every row and also called directly with nulls, so it ignores its
			// arguments.
			labelSE.Text = "合计税额：" + SE.ToString("#,##0.00");
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarSave)
				Save();
			else if (e.Button == toolBarPrint || e.Button == toolBarPreview)
			{
				// Prints or previews panelRows at its own size, so the captions, rows and total
				// label come out together.
				ContainerPrintLink link = new ContainerPrintLink(new PrintingSystem());
				link.DrawAreaSize = panelRows.Size;
				link.Container = panelRows;
				if (e.Button == toolBarPrint)
					link.Print();
				else
					link.PrintPreview(this);
			}
			else if (e.Button == toolBarClose)
				Close();
		}

		/// <summary>保存：选了品目的行，小计，表头（税额为未纳税额当月数合计），签名，写入发件箱</summary>
		public bool Save()
		{
			// Validate commits the focused control's pending edit before the row values are read.
			Validate();
			ConsumptionTax2 xfs = new ConsumptionTax2();
			xfs.Head = new XfsHead();
			xfs.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			xfs.Head.NSRMC = NsrBasicInfor.Nsrmc;
			xfs.Head.SBBDM = NsrEnvironment.SBXMDM;
			xfs.Head.SBBMC = NsrEnvironment.SBXMMC;
			xfs.Head.SBBLX = "0";
			xfs.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			xfs.Head.SSQS = SSQS.ToString("yyyyMMdd");
			xfs.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
			xfs.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			xfs.Head.ZSXMDM = NsrEnvironment.SBSZDM;
			xfs.Head.ZSXMMC = "消费税";
			xfs.Head.SE = SE.ToString();
			xfs.Body = new ConsumptionTaxBody();
			xfs.Body.DataHead = new XfsBodyDataHead();
			xfs.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			xfs.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			xfs.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
			xfs.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
			xfs.Body.DataHead.DZ = NsrBasicInfor.Jydz;
			xfs.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
			xfs.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
			ArrayList dataRows = new ArrayList();
			// Subtotal slots in order WGJGYNSE, YJDYS, YJLJS, YIJDYS, YIJLJS, WJDYS, WJLJS; the
			// values array and the DataXj assignments must keep this same order.
			decimal[] xj = new decimal[7];
			foreach (UserControlSB050Row row in rows)
			{
				XfsBodyDataRowsRow dataRow = row.DataRow;
				// A row returning null is left out of both the saved lines and the subtotals.
				if (dataRow == null)
					continue;
				// XH is renumbered over the kept rows only: if just rows 1 and 3 are filled, they
				// are saved as 1 and 2.
				dataRow.XH = (dataRows.Count + 1).ToString();
				dataRows.Add(dataRow);
				decimal[] values = { row.WGJGYNSE, row.YJDYS, row.YJLJS, row.YIJDYS, row.YIJLJS, row.WJDYS, row.WJLJS };
				for (int i = 0; i < xj.Length; i++)
					xj[i] += values[i];
			}
			xfs.Body.DataRows = (XfsBodyDataRowsRow[])dataRows.ToArray(typeof(XfsBodyDataRowsRow));
			xfs.Body.DataXj = new ConsumptionTaxBodySubtotal();
			xfs.Body.DataXj.WGJGYNSE = xj[0].ToString();
			xfs.Body.DataXj.YJDYS = xj[1].ToString();
			xfs.Body.DataXj.YJLJS = xj[2].ToString();
			xfs.Body.DataXj.YIJDYS = xj[3].ToString();
			xfs.Body.DataXj.YIJLJS = xj[4].ToString();
			xfs.Body.DataXj.WJDYS = xj[5].ToString();
			xfs.Body.DataXj.WJLJS = xj[6].ToString();
			if (NsrEnvironment.SaveCASign)
			{
				// A null password ends the save before anything is written.
				string password = GetCAPassword();
				if (password == null)
					return false;
				// ZenmetorStream receives the report before CASign is set, so the stream holds it
				// without a signature block; the signature item is built right after.
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(xfs, ZenmetorStream);
				xfs.CASign = new CASign();
				xfs.CASign.BDList = new CASignItem[] { UserControlSBXMBase.GetCASignItem(this, NsrEnvironment.SBXMDM, null, password) };
			}
			// The file is written to the to-send directory, and ZenmetorData then holds what was
			// saved, so GetSbxmAbstract reports the tax just saved.
			StaticLib.Serial(xfs, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			ZenmetorData = xfs;
			TriggerSaveEvent();
			MessageBox.Show(this, "申报表保存成功！\r\n税额：" + SE.ToString("#,##0.00") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			ConsumptionTax2 xfs = ZenmetorData as ConsumptionTax2;
			SbxmAbstract sa = new SbxmAbstract();
			sa.Nsrmc = NsrBasicInfor.Nsrmc;
			sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
			sa.Sbbdm = NsrEnvironment.SBXMDM;
			sa.Sbbmc = NsrEnvironment.SBXMMC;
			sa.Sbblx = "0";
			if (NsrEnvironment.SaveCASign)
			{
				// A signed return is marked by suffixes on the code and name.
				sa.Sbbdm += ",CASign";
				sa.Sbbmc += ",CA签名";
			}
			sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sa.SSQS = SSQS.ToString("yyyyMMdd");
			sa.SSQZ = SSQZ.ToString("yyyyMMdd");
			sa.ZSXMDM = NsrEnvironment.SBSZDM;
			sa.ZSXMMC = "消费税";
			// The tax comes from the loaded or last saved return, not from unsaved edits, and is
			// "0" when nothing is saved.
			sa.SE = xfs == null ? "0" : xfs.Head.SE;
			return sa;
		}

		/// <summary>签名文件在前，申报表文件在后</summary>
		public override string[] GetDataFileList()
		{
			// Signature files come first and the report path last; the report path is listed even
			// when no report file exists.
			string[] caFiles = Directory.GetFiles(dataDirectory, caFileSearchPattern);
			string[] files = new string[caFiles.Length + 1];
			Array.Copy(caFiles, files, caFiles.Length);
			files[files.Length - 1] = Path.Combine(dataDirectory, sbFileName);
			return files;
		}

		public override bool DeleteToSendSbxm()
		{
			// File.Delete does nothing for a missing file, and the method always reports success.
			foreach (string file in GetDataFileList())
				File.Delete(file);
			return true;
		}
	}
}
