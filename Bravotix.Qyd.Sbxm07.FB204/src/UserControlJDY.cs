/*
 * Builds the FB204 page in code: twelve labelled rows with one EditBox each, placed under a header
 * block and above a signature strip on panelContent. LoadZenmetorData resets the boxes and gives
 * the data twelve numbered rows when it has none. LoadZenmetorControl then fills the boxes, header
 * and pickers, sets read-only state and recomputes the income total. Only after that does it mark
 * the page loaded, so picker and box events start acting. Editability comes from the newest
 * DJ_CJBBZ file and also drives FormFB204's save button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB204;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB204
{
	/// <summary>
	/// 酒店业（餐饮、娱乐）财务补充数据采集表（FB204）的表页, FormFB204 hosts
	/// its one shared instance; laid out as its sibling UserControlGYZZY (FB203): one amount a
	/// data item (Body.Datajdy, a row each: HC_XH, BQFSS), the income total from its parts, a
	/// month's period at most the month before the filing month, editable only for a month the
	/// assessment's DJ_CJBBZ assigns the form (BBDM 04).
	/// </summary>
	public class UserControlJDY : UserControlSBXMBase
	{
		/// <summary>数据项：序号、名称（第一项为其后四项之和）</summary>
		private static readonly string[,] items = new string[,]
		{
			{ "1", "营业收入" },
			{ "1.1", "其中：客房收入" },
			{ "1.2", "      餐饮收入" },
			{ "1.3", "      娱乐收入" },
			{ "1.4", "      其他收入" },
			{ "2", "营业成本" },
			{ "3", "本期购进食品、饮料等原材料" },
			{ "4", "原材料库存期末数" },
			{ "5", "水、电、燃气费" },
			{ "6", "工资总额" },
			{ "7", "从业人数（人）" },
			{ "8", "营业面积（平方米）" },
		};

		/// <summary>
		/// The header row sits one row above, at 136, and row i starts at 159 + 23 * i, so the last
		/// row, index 11, starts at 412.
		/// </summary>
		private const int rowTop = 159;
		private const int rowHeight = 23;

		/// <summary>
		/// Created on first use of Instance and never replaced, so every FormFB204 shares this page
		/// and its state.
		/// </summary>
		private static UserControlJDY instance;

		private Label labelTitle;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelTBRQ;
		private DateTimePicker dateTimePickerSSQQ;
		private DateTimePicker dateTimePickerSSQZ;
		private Label labelCASignTitle;
		private Label labelCASignContent;
		/// <summary>
		/// Box i edits data row i, whose HC_XH is i + 1.
		/// </summary>
		private EditBox[] boxes;

		/// <summary>
		/// Holds the result of the last RefreshReadOnly, which CheckSSQValid reads.
		/// </summary>
		private bool ssqValid;

		private UserControlJDY()
		{
			InitializeComponent();
		}

		public static UserControlJDY Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlJDY();
				return instance;
			}
		}

		public override string Title
		{
			get { return labelTitle.Text; }
		}

		private static int RowCount
		{
			get { return items.GetLength(0); }
		}

		/// <summary>
		/// Only boxes 1 to 4, the parts of income, recompute the total when validated. The
		/// signature strip starts at 159 + 12 * 23 + 24 = 459, which makes the control 459 + 40 +
		/// 16 + 26 = 541 high.
		/// </summary>
		private void InitializeComponent()
		{
			labelTitle = new Label();
			labelTitle.Dock = DockStyle.Top;
			labelTitle.Font = new Font("宋体", 19F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			labelTitle.Size = new Size(620, 48);
			labelTitle.Text = "酒店业（餐饮、娱乐）财务补充数据采集表";
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelNSRSBH = NewLabel("", 112, 56, 168);
			labelNSRSBH.ForeColor = Color.MidnightBlue;
			labelNSRMC = NewLabel("", 144, 80, 272);
			labelNSRMC.ForeColor = Color.MidnightBlue;
			labelTBRQ = NewLabel("", 504, 80, 112);
			labelTBRQ.ForeColor = Color.MidnightBlue;
			dateTimePickerSSQQ = new DateTimePicker();
			dateTimePickerSSQQ.Location = new Point(96, 104);
			dateTimePickerSSQQ.Size = new Size(120, 21);
			dateTimePickerSSQQ.ValueChanged += new EventHandler(dateTimePickerSSQQ_ValueChanged);
			dateTimePickerSSQQ.CloseUp += new EventHandler(dateTimePickerSSQQ_CloseUp);
			dateTimePickerSSQZ = new DateTimePicker();
			dateTimePickerSSQZ.Enabled = false;
			dateTimePickerSSQZ.Location = new Point(248, 104);
			dateTimePickerSSQZ.Size = new Size(120, 21);
			panelContent.Controls.AddRange(new Control[] {
				labelTitle, NewLabel("纳税人识别号：", 8, 56, 104), labelNSRSBH, NewLabel("纳税人名称（公章）", 8, 80, 136), labelNSRMC,
				NewLabel("填表日期：", 424, 80, 80), labelTBRQ, NewLabel("所属时间：自", 8, 104, 88), dateTimePickerSSQQ,
				NewLabel("至", 224, 108, 17), dateTimePickerSSQZ, NewLabel("金额单位：元", 509, 104, 100),
				Cell("序号", 8, rowTop - rowHeight, 48), Cell("数据项", 56, rowTop - rowHeight, 344), Cell("发生数", 400, rowTop - rowHeight, 208) });

			boxes = new EditBox[RowCount];
			for (int i = 0; i < RowCount; i++)
			{
				int top = rowTop + i * rowHeight;
				panelContent.Controls.Add(Cell(items[i, 0], 8, top, 48));
				Label caption = Cell(items[i, 1], 56, top, 344);
				caption.TextAlign = ContentAlignment.MiddleLeft;
				panelContent.Controls.Add(caption);
				EditBox box = new EditBox();
				box.AutoSize = false;
				box.Name = "textBox" + (i + 1);
				box.Location = new Point(400, top);
				box.Size = new Size(208, rowHeight);
				box.TabIndex = i + 1;
				box.Leave += new EventHandler(editbox_Leave);
				if (i >= 1 && i <= 4)
					box.Validated += new EventHandler(income_Validated);
				panelContent.Controls.Add(box);
				boxes[i] = box;
			}

			int caTop = rowTop + RowCount * rowHeight + 24;
			labelCASignTitle = Cell("电子签名串", 16, caTop, 48);
			labelCASignTitle.Height = 40;
			labelCASignContent = Cell("", 64, caTop, 544);
			labelCASignContent.Height = 40;
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.Controls.Add(labelCASignTitle);
			panelContent.Controls.Add(labelCASignContent);
			Name = "UserControlJDY";
			Size = new Size(644, caTop + 40 + 16 + 26);
		}

		private static Label NewLabel(string text, int left, int top, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(left, top);
			label.Size = new Size(width, 23);
			return label;
		}

		private static Label Cell(string text, int left, int top, int width)
		{
			Label label = NewLabel(text, left, top, width);
			label.BorderStyle = BorderStyle.FixedSingle;
			label.TextAlign = ContentAlignment.MiddleCenter;
			return label;
		}

		/// <summary>新填的表：每个数据项一行</summary>
		public override void LoadZenmetorData()
		{
			// Events raised while the data is replaced do nothing until LoadZenmetorControl sets
			// this back.
			ZenmetorControlLoaded = false;
			foreach (EditBox box in boxes)
				box.Value = 0;
			NSRXXQRBHBCSJ data = ZenmetorData as NSRXXQRBHBCSJ;
			// New rows get HC_XH "1" to "12" and no BQFSS.
			if (data.Body.Datajdy == null || data.Body.Datajdy.DataRows == null)
			{
				data.Body.Datajdy = new Datajdy();
				data.Body.Datajdy.DataRows = new JdyRow[RowCount];
				for (int i = 0; i < RowCount; i++)
				{
					data.Body.Datajdy.DataRows[i] = new JdyRow();
					data.Body.Datajdy.DataRows[i].HC_XH = (i + 1).ToString();
				}
			}
		}

		public override void LoadZenmetorControl()
		{
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			NSRXXQRBHBCSJ data = ZenmetorData as NSRXXQRBHBCSJ;
			JdyRow[] rows = data.Body.Datajdy.DataRows;
			// A shorter rows array leaves the remaining boxes at zero, and extra rows are ignored.
			for (int i = 0; i < RowCount; i++)
				boxes[i].Value = i < rows.Length ? Bravotix.Qyd.Util.StaticLib.ToDecimal(rows[i].BQFSS) : 0;
			labelNSRMC.Text = data.Head.NSRMC;
			labelNSRSBH.Text = data.Head.NSRSBH;
			labelTBRQ.Text = DateTime.ParseExact(data.Head.SBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
			dateTimePickerSSQQ.Value = SSQS;
			dateTimePickerSSQZ.Value = SSQZ;
			// Only the JSBJ folder lets the user change the period; the end picker is never
			// enabled.
			dateTimePickerSSQQ.Enabled = NsrEnvironment.CurFolder == FolderType.JSBJ;
			// Setting the pickers above fires ValueChanged while the flag is still false, so the
			// handler returns without doing anything.
			RefreshReadOnly();
			income_Validated(null, null);
			ZenmetorControlLoaded = true;
		}

		/// <summary>营业收入为其中各项之和</summary>
		private void income_Validated(object sender, EventArgs e)
		{
			// For example, parts of 100, 200, 0 and 50 give a total of 350.
			boxes[0].Value = boxes[1].Value + boxes[2].Value + boxes[3].Value + boxes[4].Value;
		}

		/// <summary>所属期在核定范围内时待发送的表可填；营业收入（合计）总是只读</summary>
		private void RefreshReadOnly()
		{
			ssqValid = GetSSQEnabled(SSQS, NsrEnvironment.SBXMDM);
			for (int i = 0; i < RowCount; i++)
			{
				// Box 0 is always read-only, and an invalid period makes every box read-only.
				boxes[i].ReadOnly = !ssqValid || i == 0;
				SetEditControlBackColor(boxes[i]);
			}
			FormFB204.RefreshToolBar(ssqValid);
		}

		/// <summary>
		/// 所属期在核定范围内：the latest DJ_CJBBZ assigns this form (BBDM, the item code from its
		/// fourth character) for the month, from QSBSNY and, when given, up to ZZBSNY.
		/// </summary>
		public bool GetSSQEnabled(DateTime ssqq, string sbxmdm)
		{
			// The TJBJ folder never allows editing, and neither does having no DJ_CJBBZ file.
			if (NsrEnvironment.CurFolder == FolderType.TJBJ)
				return false;
			string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_CJBBZ*");
			if (files.Length == 0)
				return false;
			// The name sorted last under the current culture is taken as the latest.
			Array.Sort(files);
			XmlDocument doc = new XmlDocument();
			// With no resolver, the load fetches no external DTD or entity.
			doc.XmlResolver = null;
			doc.Load(files[files.Length - 1]);
			string month = ssqq.ToString("yyyyMM");
			foreach (XmlNode node in doc.SelectNodes("/DJ_CJBBZ/CJBBZ/Row"))
			{
				// BBDM is compared with sbxmdm minus its first three characters. Months compare as
				// yyyyMM strings, which order like their numbers, and a period month earlier than
				// QSBSNY is skipped. Substring throws on a QSBSNY shorter than six characters.
				if (node["BBDM"].InnerText != sbxmdm.Substring(3) || string.Compare(month, node["QSBSNY"].InnerText.Substring(0, 6)) < 0)
					continue;
				// A missing or empty ZZBSNY leaves the range open; otherwise its month is
				// inclusive. The first fitting row decides.
				if (node["ZZBSNY"] == null || node["ZZBSNY"].InnerText.Length == 0 || string.Compare(month, node["ZZBSNY"].InnerText.Substring(0, 6)) <= 0)
					return true;
			}
			return false;
		}

		internal void CheckSSQValid()
		{
			// Warns only when the page is loaded, the folder is JSBJ and the last check failed.
			if (ZenmetorControlLoaded && !ssqValid && NsrEnvironment.CurFolder == FolderType.JSBJ)
				MessageBox.Show(this, "请选择核定范围内的所属期！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void dateTimePickerSSQQ_CloseUp(object sender, EventArgs e)
		{
			CheckSSQValid();
		}

		/// <summary>所属期为一个整月，最晚为申报月份的上月</summary>
		private void dateTimePickerSSQQ_ValueChanged(object sender, EventArgs e)
		{
			if (!ZenmetorControlLoaded)
				return;
			SetCAModifiedState();
			// The start moves to day 1 of its month, capped at day 1 of the month before SBNY. The
			// end is that day plus a month minus a day, the month's last day.
			DateTime last = new DateTime(NsrEnvironment.SBNY.AddMonths(-1).Year, NsrEnvironment.SBNY.AddMonths(-1).Month, 1);
			DateTime ssqs = new DateTime(dateTimePickerSSQQ.Value.Year, dateTimePickerSSQQ.Value.Month, 1);
			if (ssqs > last)
				ssqs = last;
			SSQS = ssqs;
			SSQZ = SSQS.AddMonths(1).AddDays(-1);
			// Detached while the picker is set back, so the assignment does not re-enter this
			// handler.
			dateTimePickerSSQQ.ValueChanged -= new EventHandler(dateTimePickerSSQQ_ValueChanged);
			dateTimePickerSSQQ.Value = SSQS;
			dateTimePickerSSQZ.Value = SSQZ;
			dateTimePickerSSQQ.ValueChanged += new EventHandler(dateTimePickerSSQQ_ValueChanged);
			RefreshReadOnly();
		}

		private void editbox_Leave(object sender, EventArgs e)
		{
			// Only edits made after loading, in boxes reporting IsModified, gray out the
			// signature.
			if (ZenmetorControlLoaded && (sender as EditBox).IsModified)
				SetCAModifiedState();
		}

		/// <summary>
		/// Grays the signature text but keeps it, where ClearCA empties it; both hide the
		/// signature.
		/// </summary>
		public void SetCAModifiedState()
		{
			labelCASignContent.ForeColor = Color.Gray;
			HideCA();
		}

		internal void ClearCA()
		{
			labelCASignContent.Text = string.Empty;
			HideCA();
		}

		/// <summary>把各数据项写入申报表（Body.Datajdy），空栏为 0</summary>
		public override void Save(object sender)
		{
			// Recomputed first so the stored item 1 always equals its four parts.
			income_Validated(null, null);
			NSRXXQRBHBCSJ data = sender as NSRXXQRBHBCSJ;
			data.Body.DataHead = new DataHead();
			data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			data.Body.Datajdy = new Datajdy();
			data.Body.Datajdy.DataRows = new JdyRow[RowCount];
			for (int i = 0; i < RowCount; i++)
			{
				data.Body.Datajdy.DataRows[i] = new JdyRow();
				data.Body.Datajdy.DataRows[i].HC_XH = (i + 1).ToString();
				// An empty box is stored as "0".
				data.Body.Datajdy.DataRows[i].BQFSS = boxes[i].Text.Length == 0 ? "0" : boxes[i].Value.ToString();
			}
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		public override Point CALocation
		{
			get { return new Point(8, 56); }
		}
	}
}
