/*
 * Serves as the base for single-table return pages that build their own grid in code and read and
 * write their own file. Layout methods stack rows down the control, advancing nextTop and growing
 * Height, and register each input box in a table keyed by name. ReadFields and WriteFields match
 * those names to a data object's public string fields by reflection. A loading flag, set during
 * ZenmetorInit and ReadXml, keeps text changes from marking the page modified and cell exits from
 * triggering Calculate. Print draws the control as a bitmap on one sheet; PrintPreview applies the
 * page settings stored for BDDM.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// ZenmetorControl 旧版单表申报表页的基类：a page that keeps its own file, as the old returns
	/// (外商投资企业所得税 ...) do. The form gives it the environment (curEnv, basicInfo) and the
	/// background, then calls ZenmetorInit, ReadXml(file) for a saved return, SaveXml to save it
	/// in the outbox and Save(path) to write the declaration file for sending. A derived page lays
	/// out its cells (AddTitle, AddTextRow, AddRow), each named after the field of its data class
	/// that it shows (ReadFields / WriteFields copy them), and calculates in Calculate, which runs
	/// after each edit. PrintPreview shows the page as laid out on paper (the print links of the
	/// core); Print sends it to the printer, where OnPrintPage may add to each page.
	/// </summary>
	public class ZenmetorControl : System.Windows.Forms.UserControl
	{
		#region 运行环境
		public NsrEnvironment curEnv;
		public NsrBasicInfor basicInfo;
		/// <summary>背景图片与背景色（透明色时由窗体改为白色）</summary>
		public Image imgGroundColor;
		public Color colorGround = Color.White;
		/// <summary>窗体的状态栏，显示当前栏次的提示</summary>
		public StatusBar StatusBarPrompt;
		/// <summary>新的申报表（尚未读入保存的文件）</summary>
		public bool NewModified = true;
		/// <summary>核定的征收品目及税率：企业所得税、地方所得税</summary>
		public string Zspm = "";
		public string Zspm_SL = "";
		public string Zspm_DF = "";
		public string Zspm_DF_SL = "";
		#endregion

		/// <summary>
		/// Stored so that cell_Leave stops recalculating while the page is read-only.
		/// </summary>
		private bool browsed;
		private bool modified;
		/// <summary>装载数据期间不计算、不算修改</summary>
		private bool loading;
		/// <summary>
		/// Cached once it has been found on an ancestor form; null means it has not been found yet.
		/// </summary>
		private string version;
		/// <summary>数据项名 → 单元格</summary>
		private Hashtable cells = new Hashtable();
		/// <summary>计算得出的（只读）单元格</summary>
		private ArrayList calculatedCells = new ArrayList();
		/// <summary>
		/// The top of the next row to be added. Every layout method advances it.
		/// </summary>
		private int nextTop = 10;
		private PrintDocument printDocument;

		protected const int CaptionWidth = 360;
		protected const int CellWidth = 150;
		protected const int RowHeight = 24;

		public ZenmetorControl()
		{
			BackColor = Color.White;
			// The width fits the caption column, three amount columns and the margins: 30 + 360 +
			// 450 = 840.
			Width = 30 + CaptionWidth + 3 * CellWidth;
			printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
		}

		#region 派生类提供
		/// <summary>申报表代码，如SB007</summary>
		protected virtual string BDDM
		{
			get { return string.Empty; }
		}

		/// <summary>申报表名称</summary>
		protected virtual string BDMC
		{
			get { return string.Empty; }
		}

		/// <summary>不在窗体上时文件名所用的目录版本</summary>
		protected virtual string DefaultVersion
		{
			get { return "1"; }
		}

		/// <summary>按本页的规则计算</summary>
		protected virtual void Calculate()
		{
		}

		/// <summary>打印时在本页之外追加的内容</summary>
		protected virtual void OnPrintPage(object sender, PrintPageEventArgs ev)
		{
		}
		#endregion

		#region 属性
		/// <summary>只读查看（已发送的申报表）：单元格不可编辑</summary>
		public bool Browsed
		{
			get { return browsed; }
			set
			{
				browsed = value;
				// Calculated cells stay read-only even when browsing is turned off.
				foreach (TextBox cell in cells.Values)
					cell.ReadOnly = value || calculatedCells.Contains(cell);
				// Recolours the cells to match their new ReadOnly state.
				initcolor();
			}
		}

		/// <summary>申报表已被修改</summary>
		public bool Modified
		{
			get { return modified; }
			set { modified = value; }
		}

		/// <summary>
		/// 目录版本（申报文件名SB&lt;版本&gt;_...）：that of the form the page sits on, else DefaultVersion.
		/// </summary>
		public string Version
		{
			get
			{
				// Walks up the parents to the first SbxmBase that has a Version and caches it. A
				// page not yet placed on a form gets DefaultVersion without caching, so it can
				// still find the form's version later.
				if (version == null)
					for (Control c = Parent; c != null; c = c.Parent)
						if (c is SbxmBase && ((SbxmBase)c).Version != null)
						{
							version = ((SbxmBase)c).Version;
							break;
						}
				return version == null ? DefaultVersion : version;
			}
			set { version = value; }
		}

		/// <summary>申报表文件名：SB版本_纳税人识别号_代码_代码_申报月份.xml</summary>
		public string GetFileName(string path)
		{
			// For example, Version 1 and BDDM SB007 give SB1_<识别号>_SB007_SB007_yyyyMM.xml under
			// path.
			return Path.Combine(path, "SB" + Version + "_" + basicInfo.Nsrsbh + "_" + BDDM + "_" + BDDM + "_"
				+ curEnv.SBNY.ToString("yyyyMM") + ".xml");
		}
		#endregion

		#region 布局
		/// <summary>表头：申报表名称</summary>
		protected Label AddTitle(string title)
		{
			Label label = new Label();
			label.Text = title;
			label.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
			label.TextAlign = ContentAlignment.MiddleCenter;
			// The title spans the width less 10 on each side. The next row starts 36 below: the
			// 32-high label plus 4.
			label.SetBounds(10, nextTop, Width - 20, 32);
			Controls.Add(label);
			nextTop += 36;
			return label;
		}

		/// <summary>一行说明或栏目标题（captions：项目栏之后各列的标题）</summary>
		protected void AddHeader(string caption, params string[] captions)
		{
			AddLabel(caption, 10, CaptionWidth, true);
			for (int i = 0; i < captions.Length; i++)
				AddLabel(captions[i], 10 + CaptionWidth + i * CellWidth, CellWidth, true);
			nextTop += RowHeight;
		}

		/// <summary>一行文字项（表头的纳税人信息等）</summary>
		protected TextBox AddTextRow(string caption, string field)
		{
			AddLabel(caption, 10, CaptionWidth, false);
			TextBox box = new TextBox();
			box.BorderStyle = BorderStyle.FixedSingle;
			// A text row spans the width of two amount columns.
			box.SetBounds(10 + CaptionWidth, nextTop, 2 * CellWidth, RowHeight);
			AddCell(field, box);
			nextTop += RowHeight;
			return box;
		}

		/// <summary>一行金额项：each field a cell; calculated cells are read-only</summary>
		protected void AddRow(string caption, bool calculated, params string[] fields)
		{
			AddLabel(caption, 10, CaptionWidth, false);
			for (int i = 0; i < fields.Length; i++)
			{
				EditBox box = new EditBox();
				box.SetBounds(10 + CaptionWidth + i * CellWidth, nextTop, CellWidth, RowHeight);
				if (calculated)
					calculatedCells.Add(box);
				box.ReadOnly = calculated;
				// Leaving a cell recalculates the page, and entering it shows the cell's field
				// name in the status bar.
				box.Leave += new EventHandler(cell_Leave);
				box.Enter += new EventHandler(cell_Enter);
				AddCell(fields[i], box);
			}
			nextTop += RowHeight;
		}

		/// <summary>税率栏：四位小数</summary>
		protected void AddRateRow(string caption, bool calculated, params string[] fields)
		{
			AddRow(caption, calculated, fields);
			foreach (string field in fields)
			{
				// Needs the field to have been registered by AddRow; the cast fails for a text
				// cell.
				EditBox box = (EditBox)cells[field];
				// Four decimals with trailing zeros dropped, so 0.17 shows as 0.17 rather than
				// 0.1700.
				box.DecimalRound = 4;
				box.DecimalFormat = "0.####";
			}
		}

		private void AddLabel(string text, int left, int width, bool bold)
		{
			Label label = new Label();
			label.Text = text;
			label.BorderStyle = BorderStyle.FixedSingle;
			label.TextAlign = bold ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
			if (bold)
				label.Font = new Font(Font, FontStyle.Bold);
			label.SetBounds(left, nextTop, width, RowHeight);
			// Transparent, so the page background shows through.
			label.BackColor = Color.Transparent;
			Controls.Add(label);
		}

		private void AddCell(string field, TextBox box)
		{
			box.Name = field;
			box.TextChanged += new EventHandler(cell_TextChanged);
			// A repeated field name replaces the earlier table entry, but both boxes stay on the
			// page.
			cells[field] = box;
			Controls.Add(box);
			// The height always covers the last row plus 20.
			Height = nextTop + RowHeight + 20;
		}
		#endregion

		#region 单元格
		/// <summary>单元格（数据项名）</summary>
		protected TextBox Cell(string field)
		{
			// An unknown field gives null.
			return (TextBox)cells[field];
		}

		/// <summary>金额单元格的数值</summary>
		protected decimal GetValue(string field)
		{
			return ((EditBox)cells[field]).Value;
		}

		/// <summary>
		/// Rounds to the cell's DecimalRound before storing. For example, 1.23456 in a 4-place rate
		/// cell becomes 1.2346.
		/// </summary>
		protected void SetValue(string field, decimal value)
		{
			((EditBox)cells[field]).Value = Math.Round(value, ((EditBox)cells[field]).DecimalRound);
		}

		/// <summary>把数据对象中与单元格同名的字符串字段读入单元格</summary>
		protected void ReadFields(object data)
		{
			if (data == null)
				return;
			// Only public string fields whose names match a registered cell are copied. Other
			// fields and unmatched cells are left alone.
			foreach (FieldInfo field in data.GetType().GetFields())
			{
				if (field.FieldType != typeof(string) || !cells.Contains(field.Name))
					continue;
				string text = (string)field.GetValue(data);
				// Amount cells convert the text with StaticLib.ToDecimal, while text cells take it
				// as it is.
				if (cells[field.Name] is EditBox)
					((EditBox)cells[field.Name]).Value = StaticLib.ToDecimal(text);
				else
					((TextBox)cells[field.Name]).Text = text;
			}
		}

		/// <summary>把单元格写入数据对象中同名的字符串字段（金额写成不带千分位的数字）</summary>
		protected void WriteFields(object data)
		{
			foreach (FieldInfo field in data.GetType().GetFields())
			{
				if (field.FieldType != typeof(string) || !cells.Contains(field.Name))
					continue;
				// The invariant culture keeps a dot as the decimal separator and adds no grouping,
				// whatever the machine's locale.
				if (cells[field.Name] is EditBox)
					field.SetValue(data, ((EditBox)cells[field.Name]).Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				else
					field.SetValue(data, ((TextBox)cells[field.Name]).Text);
			}
		}

		/// <summary>清空全部单元格</summary>
		protected void ClearCells()
		{
			foreach (TextBox cell in cells.Values)
			{
				if (cell is EditBox)
					((EditBox)cell).Value = 0;
				else
					cell.Text = string.Empty;
			}
		}

		private void cell_TextChanged(object sender, EventArgs e)
		{
			// Changes during loading and changes to read-only cells, such as calculated results,
			// are not counted as user edits.
			if (!loading && !((TextBox)sender).ReadOnly)
				modified = true;
		}

		private void cell_Leave(object sender, EventArgs e)
		{
			// No recalculation happens while loading or browsing.
			if (!loading && !browsed)
				Calculate();
		}

		private void cell_Enter(object sender, EventArgs e)
		{
			if (StatusBarPrompt != null)
				StatusBarPrompt.Text = ((TextBox)sender).Name;
		}
		#endregion

		#region 装载与保存
		/// <summary>清空申报表，装上纳税人信息，背景</summary>
		public virtual void ZenmetorInit()
		{
			// Calculate runs on the cleared cells inside the loading guard, so its results do not
			// mark the page modified.
			loading = true;
			try
			{
				ClearCells();
				Calculate();
			}
			finally
			{
				loading = false;
			}
			// The image is set only when one is given; the colour is always applied.
			if (imgGroundColor != null)
				BackgroundImage = imgGroundColor;
			BackColor = colorGround;
			modified = false;
		}

		/// <summary>申报表各单元格的底色：可编辑白色，计算栏与只读时灰色</summary>
		public void initcolor()
		{
			foreach (TextBox cell in cells.Values)
				cell.BackColor = cell.ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
		}

		/// <summary>窗体装载控件时：底色</summary>
		public virtual void LoadZenmetorControl()
		{
			initcolor();
		}

		/// <summary>读入申报表文件（保存的或导入的）</summary>
		public void ReadXml(string fileName)
		{
			// The finally block resets loading even if LoadFile throws. modified is cleared only
			// when the load succeeds.
			loading = true;
			try
			{
				LoadFile(fileName);
			}
			finally
			{
				loading = false;
			}
			modified = false;
		}

		/// <summary>从文件读入单元格（派生类按其数据类）</summary>
		protected virtual void LoadFile(string fileName)
		{
		}

		/// <summary>保存到发件箱</summary>
		public void SaveXml()
		{
			// Calculates first, so computed cells are current in the file. The file name Save
			// returns is not used here.
			Calculate();
			Save(curEnv.ToSendDirectory);
			modified = false;
			NewModified = false;
		}

		/// <summary>把申报表写入path目录，返回文件名</summary>
		public virtual string Save(string path)
		{
			return null;
		}

		/// <summary>申报表摘要</summary>
		public virtual SbxmAbstract SbxmAbstract
		{
			get { return null; }
		}

		/// <summary>日期yyyyMMdd形式</summary>
		protected static string Date(DateTime date)
		{
			return date.ToString("yyyyMMdd");
		}
		#endregion

		#region 打印
		/// <summary>直接打印到打印机（PrintDocument；OnPrintPage追加内容）</summary>
		public void Print()
		{
			printDocument.Print();
		}

		/// <summary>打印预览：本页按申报表的页面设置排在一页上</summary>
		public void PrintPreview()
		{
			DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			// Applies the page settings stored for BDDM in the account folder to the printing
			// system before the link is built.
			new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, curEnv.AccountDirectory).ZenmetorPageSetup(ref printingSystem);
			Bravotix.Qyd.Print.ContainerPrintLink link = new Bravotix.Qyd.Print.ContainerPrintLink(printingSystem);
			// The draw area is the control's size, 4 wider.
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			link.PrintPreview(this);
		}

		/// <summary>申报表的页面设置（存在帐户目录中）</summary>
		public void PageSetup()
		{
			new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, curEnv.AccountDirectory).ShowDialog(this);
		}

		/// <summary>本页按页宽缩放打印在一页上，再由派生类追加</summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs ev)
		{
			// Captures the control as it appears on screen.
			using (Bitmap bitmap = new Bitmap(Width, Height))
			{
				DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
				Rectangle bounds = ev.MarginBounds;
				// Shrinks to fit the margins but never enlarges. For example, an 840×1200 page in
				// 650×900 margins gives min(1, min(0.77, 0.75)) = 0.75.
				float rate = Math.Min(1f, Math.Min((float)bounds.Width / Width, (float)bounds.Height / Height));
				ev.Graphics.DrawImage(bitmap, bounds.Left, bounds.Top, Width * rate, Height * rate);
			}
			OnPrintPage(sender, ev);
			// Always a single page; a taller control is scaled down rather than continued onto
			// another page.
			ev.HasMorePages = false;
		}
		#endregion
	}
}
