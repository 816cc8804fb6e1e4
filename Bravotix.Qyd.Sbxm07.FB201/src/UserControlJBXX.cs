/*
 * Lays out the FB201 taxpayer basic-information page as a column of label and editor pairs driven
 * by the static items table. Each item names a ZbRow field that is read and written by reflection.
 * LoadZenmetorData makes sure the return has a row, and LoadZenmetorControl copies that row into
 * the editors. Save builds a fresh row from the editors and replaces Body.Datazb. Editability
 * follows RefreshReadOnly, which asks GetSSQEnabled whether the latest DJ_CJBBZ file covers the
 * chosen month. Any user edit greys the signature text and hides the signature through
 * SetCAModifiedState.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB201;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.FB201
{
	/// <summary>
	/// 纳税人基础信息确认表（FB201）的表页，FormFB201 hosts its one shared
	/// instance: the taxpayer's registration and contact details, one ZbRow of the return's
	/// Datazb. A new return is pre-filled by the form from the last FB201 (or SB054) return; with
	/// none, and ReadHD set, from the registration data of the assessment (DJ_NSRXX). The period
	/// is a month, at most the month before the filing month, and the form may be filled only for
	/// a month the assessment's DJ_CJBBZ assigns it (BBDM 01), as the other FB20x pages do.
	/// </summary>
	public class UserControlJBXX : UserControlSBXMBase
	{
		/// <summary>一项信息：ZbRow 的字段、栏目名称、必填</summary>
		private class Item
		{
			/// <summary>
			/// Field must name a public string field of ZbRow, because GetValue and SetValue find
			/// it by name through reflection.
			/// </summary>
			public string Field;
			public string Caption;
			public bool Required;
			/// <summary>
			/// YesNo selects a combo box that stores "1", "0" or empty instead of a free-text box.
			/// </summary>
			public bool YesNo;
			public Control Box;

			public Item(string field, string caption, bool required, bool yesNo)
			{
				Field = field;
				Caption = caption;
				Required = required;
				YesNo = yesNo;
			}
		}

		/// <summary>
		/// The order here is both the on-screen order and the order in which Check reports missing
		/// values. Because the array is static, each Box points at controls of the last constructed
		/// instance, and Instance keeps that instance the only one.
		/// </summary>
		private static readonly Item[] items = new Item[]
		{
			new Item("NSRMC", "纳税人名称", true, false),
			new Item("NSRSBH", "纳税人识别号", true, false),
			new Item("ZCDZ", "注册地址", true, false),
			new Item("ZCDZDHHM", "注册地址电话号码", true, false),
			new Item("JYDZ", "经营地址", true, false),
			new Item("JYDZDHHM", "经营地址电话号码", true, false),
			new Item("YB", "邮政编码", true, false),
			new Item("JYFW", "经营范围", false, false),
			new Item("KKYH", "扣款银行", false, false),
			new Item("YHZH", "扣款银行账号", false, false),
			new Item("KKYHJZH", "扣款银行基本账户", false, false),
			new Item("FRDBXM", "法定代表人姓名", true, false),
			new Item("FRDBGDDH", "法定代表人固定电话", false, false),
			new Item("FRDBSJ", "法定代表人手机", false, false),
			new Item("FRDBEMAIL", "法定代表人电子邮箱", false, false),
			new Item("SJJYZXM", "实际经营者姓名", false, false),
			new Item("JJZGDDH", "实际经营者固定电话", false, false),
			new Item("JJZSJ", "实际经营者手机", false, false),
			new Item("JYZEMAIL", "实际经营者电子邮箱", false, false),
			new Item("CWFZRXM", "财务负责人姓名", true, false),
			new Item("CWFZRGDDH", "财务负责人固定电话", false, false),
			new Item("CWFZRSJ", "财务负责人手机", false, false),
			new Item("CWFZREMAIL", "财务负责人电子邮箱", false, false),
			new Item("ZYBSRYXM", "主要办税人员姓名", true, false),
			new Item("BSRYGDDH", "办税人员固定电话", false, false),
			new Item("BSRYSJ", "办税人员手机", false, false),
			new Item("BSRYEMAIL", "办税人员电子邮箱", false, false),
			new Item("SFDLJZ", "是否代理记账", true, true),
			new Item("DLJZDWMC", "代理记账单位名称", false, false),
			new Item("SFSYKJDSHXT", "是否使用会计电算化系统", true, true),
			new Item("KJHSRJSFBA", "会计核算软件是否备案", false, true),
			new Item("KUHSRJMCJBBH", "会计核算软件名称及备案编号", false, false),
			new Item("SMR", "声明人", true, false),
		};

		/// <summary>
		/// Item rows are 24 pixels high and start at 136, below the header, so the control's height
		/// grows with the number of items.
		/// </summary>
		private const int rowHeight = 24;
		private const int firstRowTop = 136;

		private static UserControlJBXX instance;

		private Label labelTitle;
		private Label labelNSRSBH;
		private Label labelNSRMC;
		private Label labelTBRQ;
		private DateTimePicker dateTimePickerSSQQ;
		private DateTimePicker dateTimePickerSSQZ;
		private Label labelCASignTitle;
		private Label labelCASignContent;

		/// <summary>读取核定的登记信息预填（新填的待发送申报表，FormFB201 设置）</summary>
		public bool ReadHD;

		/// <summary>
		/// Result of the last RefreshReadOnly, read by CheckSSQValid.
		/// </summary>
		private bool ssqValid;

		private UserControlJBXX()
		{
			InitializeComponent();
		}

		public static UserControlJBXX Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlJBXX();
				return instance;
			}
		}

		public override string Title
		{
			get { return labelTitle.Text; }
		}

		private void InitializeComponent()
		{
			labelTitle = new Label();
			labelTitle.Dock = DockStyle.Top;
			labelTitle.Font = new Font("宋体", 19F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			labelTitle.Size = new Size(620, 48);
			labelTitle.Text = "纳税人基础信息确认表";
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;

			Label label2 = NewLabel("纳税人识别号：", 8, 56, 104);
			labelNSRSBH = NewLabel("", 112, 56, 168);
			labelNSRSBH.ForeColor = Color.MidnightBlue;
			Label label3 = NewLabel("纳税人名称（公章）", 8, 80, 136);
			labelNSRMC = NewLabel("", 144, 80, 272);
			labelNSRMC.ForeColor = Color.MidnightBlue;
			Label label6 = NewLabel("填表日期：", 424, 80, 80);
			labelTBRQ = NewLabel("", 504, 80, 112);
			labelTBRQ.ForeColor = Color.MidnightBlue;
			Label label4 = NewLabel("所属时间：自", 8, 104, 88);
			dateTimePickerSSQQ = new DateTimePicker();
			dateTimePickerSSQQ.Location = new Point(96, 104);
			dateTimePickerSSQQ.Size = new Size(120, 21);
			dateTimePickerSSQQ.ValueChanged += new EventHandler(dateTimePickerSSQQ_ValueChanged);
			dateTimePickerSSQQ.CloseUp += new EventHandler(dateTimePickerSSQQ_CloseUp);
			Label label1 = NewLabel("至", 224, 108, 17);
			dateTimePickerSSQZ = new DateTimePicker();
			dateTimePickerSSQZ.Enabled = false;
			dateTimePickerSSQZ.Location = new Point(248, 104);
			dateTimePickerSSQZ.Size = new Size(120, 21);
			panelContent.Controls.AddRange(new Control[] { labelTitle, label2, labelNSRSBH, label3, labelNSRMC, label6, labelTBRQ, label4, dateTimePickerSSQQ, label1, dateTimePickerSSQZ });

			int top = firstRowTop;
			foreach (Item item in items)
			{
				Label caption = NewLabel(item.Caption, 8, top, 200);
				caption.BorderStyle = BorderStyle.FixedSingle;
				caption.Height = rowHeight;
				caption.TextAlign = ContentAlignment.MiddleLeft;
				Control box;
				if (item.YesNo)
				{
					ComboBox comboBox = new ComboBox();
					comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					comboBox.Items.AddRange(new object[] { "", "是", "否" });
					comboBox.SelectedIndexChanged += new EventHandler(box_Changed);
					box = comboBox;
				}
				else
				{
					TextBox textBox = new TextBox();
					textBox.AutoSize = false;
					textBox.Leave += new EventHandler(box_Leave);
					box = textBox;
				}
				box.Name = "textBox" + item.Field;
				box.Location = new Point(208, top);
				box.Size = new Size(400, rowHeight);
				panelContent.Controls.Add(caption);
				panelContent.Controls.Add(box);
				item.Box = box;
				top += rowHeight;
			}

			labelCASignTitle = NewLabel("电子签名串", 16, top + 16, 48);
			labelCASignTitle.BorderStyle = BorderStyle.FixedSingle;
			labelCASignTitle.Height = 40;
			labelCASignTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelCASignContent = NewLabel("", 64, top + 16, 544);
			labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
			labelCASignContent.Height = 40;
			labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
			panelContent.Controls.Add(labelCASignTitle);
			panelContent.Controls.Add(labelCASignContent);

			Name = "UserControlJBXX";
			Size = new Size(644, top + 16 + 40 + 16 + 26);
		}

		private static Label NewLabel(string text, int left, int top, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(left, top);
			label.Size = new Size(width, 23);
			return label;
		}

		private ZbRow[] Rows
		{
			get { return (ZenmetorData as NSRXXQRBHBCSJ).Body.Datazb; }
			set { (ZenmetorData as NSRXXQRBHBCSJ).Body.Datazb = value; }
		}

		private static string GetValue(ZbRow row, string field)
		{
			// GetField returns null for a name that is not a public ZbRow field, so a wrong Field
			// name throws here.
			return typeof(ZbRow).GetField(field).GetValue(row) as string;
		}

		private static void SetValue(ZbRow row, string field, string value)
		{
			typeof(ZbRow).GetField(field).SetValue(row, value);
		}

		/// <summary>
		/// 准备表页数据：a return without a row gets one, with the taxpayer's number and name and,
		/// when ReadHD is set, the addresses, business scope and legal representative of the
		/// latest DJ_NSRXX of the assessment data.
		/// </summary>
		public override void LoadZenmetorData()
		{
			ZenmetorControlLoaded = false;
			// Only a return with no first row is filled; an existing row is kept, so reloading
			// does not overwrite entered data.
			if (Rows == null || Rows.Length == 0 || Rows[0] == null)
			{
				ZbRow row = new ZbRow();
				row.NSRSBH = NsrBasicInfor.Nsrsbh;
				row.NSRMC = NsrBasicInfor.Nsrmc;
				if (ReadHD)
				{
					// An empty file name skips the prefill, leaving only the taxpayer number and
					// name.
					string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_NSRXX");
					if (file.Length > 0)
					{
						XmlDocument doc = new XmlDocument();
						// A null XmlResolver keeps external DTDs and entities from being fetched
						// while the file loads.
						doc.XmlResolver = null;
						doc.Load(file);
						row.ZCDZ = NodeText(doc, "ZCDZ");
						row.JYDZ = NodeText(doc, "JYDZ");
						row.JYFW = NodeText(doc, "JYFW");
						// FRDBXM takes the FRXM node; a missing node gives null, which shows as an
						// empty box.
						row.FRDBXM = NodeText(doc, "FRXM");
					}
				}
				Rows = new ZbRow[] { row };
			}
		}

		private static string NodeText(XmlDocument doc, string name)
		{
			// Searches only the children of the root element, by a relative path.
			XmlNode node = doc.DocumentElement.SelectSingleNode(name);
			return node == null ? null : node.InnerText;
		}

		public override void LoadZenmetorControl()
		{
			// ZenmetorControlLoaded stays false while the editors are filled, so their change
			// handlers do not mark the signature as modified.
			ZenmetorControlLoaded = false;
			base.LoadZenmetorControl();
			NSRXXQRBHBCSJ data = ZenmetorData as NSRXXQRBHBCSJ;
			ZbRow row = Rows[0];
			foreach (Item item in items)
			{
				string value = GetValue(row, item.Field);
				if (item.YesNo)
					(item.Box as ComboBox).SelectedIndex = value == "1" ? 1 : value == "0" ? 2 : 0;
				else
					item.Box.Text = value == null ? string.Empty : value;
			}
			labelNSRSBH.Text = data.Head.NSRSBH;
			labelNSRMC.Text = data.Head.NSRMC;
			// SBRQ must be eight digits in yyyyMMdd form, or ParseExact throws.
			labelTBRQ.Text = DateTime.ParseExact(data.Head.SBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
			dateTimePickerSSQQ.Value = SSQS;
			dateTimePickerSSQZ.Value = SSQZ;
			// Only in the JSBJ folder can the period be changed.
			dateTimePickerSSQQ.Enabled = NsrEnvironment.CurFolder == FolderType.JSBJ;
			RefreshReadOnly();
			ZenmetorControlLoaded = true;
		}

		/// <summary>
		/// 所属期在核定范围内时待发送的表可填；纳税人识别号和名称取自帐户，不可改。
		/// </summary>
		private void RefreshReadOnly()
		{
			ssqValid = GetSSQEnabled(SSQS, NsrEnvironment.SBXMDM);
			foreach (Item item in items)
			{
				// NSRMC and NSRSBH stay read-only even when the period is in range.
				bool readOnly = !ssqValid || item.Field == "NSRMC" || item.Field == "NSRSBH";
				if (item.Box is TextBox)
				{
					(item.Box as TextBox).ReadOnly = readOnly;
					SetEditControlBackColor(item.Box as TextBox);
				}
				else
					item.Box.Enabled = !readOnly;
			}
			FormFB201.RefreshToolBar(ssqValid);
		}

		/// <summary>
		/// 所属期在核定范围内：the latest DJ_CJBBZ assigns this form (BBDM, the item code from its
		/// fourth character) for the month, from QSBSNY and, when given, up to ZZBSNY. A sent
		/// return is never editable.
		/// </summary>
		public bool GetSSQEnabled(DateTime ssqq, string sbxmdm)
		{
			if (NsrEnvironment.CurFolder == FolderType.TJBJ)
				return false;
			// BBDM is SBXMDM from its fourth character on, e.g. a seven-character code keeps its
			// last four characters.
			string bbdm = sbxmdm.Substring(3);
			string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_CJBBZ*");
			if (files.Length == 0)
				return false;
			// File names are sorted ordinally and the last one is taken as the latest, so the
			// names must sort by age.
			Array.Sort(files);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(files[files.Length - 1]);
			// Months are compared as six-digit yyyyMM strings, which order the same way as the
			// numbers.
			string month = ssqq.ToString("yyyyMM");
			foreach (XmlNode node in doc.SelectNodes("/DJ_CJBBZ/CJBBZ/Row"))
			{
				// Skips rows for other forms and rows whose QSBSNY month comes after the chosen
				// month.
				if (node["BBDM"].InnerText != bbdm || string.Compare(month, node["QSBSNY"].InnerText.Substring(0, 6)) < 0)
					continue;
				// An absent or empty ZZBSNY means the assignment has no end; otherwise the month
				// must not be later than it. One matching row is enough.
				if (node["ZZBSNY"] == null || node["ZZBSNY"].InnerText.Length == 0 || string.Compare(month, node["ZZBSNY"].InnerText.Substring(0, 6)) <= 0)
					return true;
			}
			return false;
		}

		/// <summary>所属期不在核定范围内时提示</summary>
		internal void CheckSSQValid()
		{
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
			// Clamps the period start to the first day of the month, no later than the month
			// before SBNY. For example, SBNY in month 5 and a pick in month 7 give month 4, ending
			// on its last day.
			DateTime last = new DateTime(NsrEnvironment.SBNY.AddMonths(-1).Year, NsrEnvironment.SBNY.AddMonths(-1).Month, 1);
			DateTime ssqs = new DateTime(dateTimePickerSSQQ.Value.Year, dateTimePickerSSQQ.Value.Month, 1);
			if (ssqs > last)
				ssqs = last;
			SSQS = ssqs;
			SSQZ = SSQS.AddMonths(1).AddDays(-1);
			// The handler is detached while the pickers take the clamped values, so setting them
			// does not call it again.
			dateTimePickerSSQQ.ValueChanged -= new EventHandler(dateTimePickerSSQQ_ValueChanged);
			dateTimePickerSSQQ.Value = SSQS;
			dateTimePickerSSQZ.Value = SSQZ;
			dateTimePickerSSQQ.ValueChanged += new EventHandler(dateTimePickerSSQQ_ValueChanged);
			RefreshReadOnly();
		}

		private void box_Leave(object sender, EventArgs e)
		{
			// Only text the user actually changed invalidates the signature, not simply leaving
			// the box.
			if (ZenmetorControlLoaded && (sender as TextBox).Modified)
				SetCAModifiedState();
		}

		private void box_Changed(object sender, EventArgs e)
		{
			if (ZenmetorControlLoaded)
				SetCAModifiedState();
		}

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

		private Item Find(string field)
		{
			foreach (Item item in items)
				if (item.Field == field)
					return item;
			return null;
		}

		private string ValueOf(string field)
		{
			Item item = Find(field);
			if (item.YesNo)
				return (item.Box as ComboBox).SelectedIndex == 1 ? "1" : (item.Box as ComboBox).SelectedIndex == 2 ? "0" : string.Empty;
			return item.Box.Text.Trim();
		}

		private bool Refuse(string field, string message)
		{
			MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Returns false so that Check can return the result of Refuse directly.
			Find(field).Box.Focus();
			return false;
		}

		/// <summary>
		/// 数据检查：必填项、代理记账单位（代理记账时）、备案编号（软件已备案时）与六位数字的邮政编码。
		/// </summary>
		public bool Check()
		{
			foreach (Item item in items)
				if (item.Required && ValueOf(item.Field).Length == 0)
					return Refuse(item.Field, item.Caption + "不能为空！");
			string yb = ValueOf("YB");
			// The postcode must be exactly six characters that are all digits. Trimming every
			// digit from both ends must leave nothing, e.g. "1000a1" trims to "a" and fails.
			if (yb.Length != 6 || yb.Trim('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length > 0)
				return Refuse("YB", "邮政编码应为6位数字！");
			// These conditional requirements are checked only after every required item has
			// passed.
			if (ValueOf("SFDLJZ") == "1" && ValueOf("DLJZDWMC").Length == 0)
				return Refuse("DLJZDWMC", "代理记账的，代理记账单位名称不能为空！");
			if (ValueOf("KJHSRJSFBA") == "1" && ValueOf("KUHSRJMCJBBH").Length == 0)
				return Refuse("KUHSRJMCJBBH", "会计核算软件已备案的，软件名称及备案编号不能为空！");
			return true;
		}

		/// <summary>把表页的内容写入申报表（Body.Datazb 的一行）</summary>
		public override void Save(object sender)
		{
			// A new row is built, so ZbRow fields not listed in items are not carried over from
			// the loaded row.
			ZbRow row = new ZbRow();
			foreach (Item item in items)
				SetValue(row, item.Field, ValueOf(item.Field));
			(sender as NSRXXQRBHBCSJ).Body.Datazb = new ZbRow[] { row };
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
