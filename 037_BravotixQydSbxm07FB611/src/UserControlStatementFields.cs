using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.FB611
{
	/// <summary>
	/// 按行次填报的会计报表页（定长）：the part's data holds this statement as one row object whose
	/// fields are numbered by 行次 (A1..An and B1..Bn, one field a column), but the part has no page
	/// for it. This page shows the n lines, each with its 行次 and two amounts, and reads and writes
	/// those fields. The source gives neither the item names nor a calculation rule for the
	/// statement: lines show their 行次, and Calculate and Check change nothing.
	/// </summary>
	public class UserControlStatementFields : UserControlSBXMBase
	{
		protected Label labelTitle;
		protected Label labelBZDW;
		protected Label labelUnit;
		protected Label labelCASignTitle;
		protected Label labelCASignContent;
		protected DateTimePicker dateTimePickerSsq;
		protected PrintingSystem printingSystem = new PrintingSystem();

		private EditBox[,] cells;
		private string title;
		private string xslKey;
		private int rowCount;
		private bool bModified;

		/// <summary>新建的报表（没有已保存的数据）</summary>
		public bool NewModified = true;
		/// <summary>只查看（已发送的报表）</summary>
		public bool Browsed;
		/// <summary>报表底色与底图（框架设置）</summary>
		public Color colorGround = Color.White;
		public Image imgGroundColor;

		/// <summary>所属期改变</summary>
		internal event EventHandler SSQChanged;

		/// <param name="title">报表名称</param>
		/// <param name="xslKey">表单代码（签名条目的BDID）</param>
		/// <param name="rowCount">行数</param>
		/// <param name="prefixes">两列编辑框的名称前缀（名称为前缀加行次）</param>
		/// <param name="captions">两列的标题</param>
		public UserControlStatementFields(string title, string xslKey, int rowCount, string[] prefixes, string[] captions)
		{
			this.title = title;
			this.xslKey = xslKey;
			this.rowCount = rowCount;
			int width = 16 + 56 + 280 + 120 * 2 + 16;

			labelTitle = NewLabel(title, 16, 8, width - 32, 32, ContentAlignment.MiddleCenter, false);
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, 134);
			NewLabel(xslKey, width - 176, 40, 160, 22, ContentAlignment.MiddleRight, false);
			dateTimePickerSsq = new DateTimePicker();
			dateTimePickerSsq.Name = "dateTimePickerSsq";
			dateTimePickerSsq.SetBounds(width / 2 - 60, 44, 120, 21);
			dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
			panelContent.Controls.Add(dateTimePickerSsq);
			labelBZDW = NewLabel("编制单位：", 16, 72, width - 176, 22, ContentAlignment.MiddleLeft, false);
			labelUnit = NewLabel("单位：元", width - 176, 72, 160, 22, ContentAlignment.MiddleRight, false);

			int top = 100;
			NewLabel("行次", 16, top, 56, 32, ContentAlignment.MiddleCenter, true);
			NewLabel("项    目", 72, top, 280, 32, ContentAlignment.MiddleCenter, true);
			NewLabel(captions[0], 352, top, 120, 32, ContentAlignment.MiddleCenter, true);
			NewLabel(captions[1], 472, top, 120, 32, ContentAlignment.MiddleCenter, true);
			top += 32;
			cells = new EditBox[rowCount + 1, 2];
			for (int i = 1; i <= rowCount; i++)
			{
				NewLabel(i.ToString(), 16, top, 56, 22, ContentAlignment.MiddleCenter, true);
				NewLabel("", 72, top, 280, 22, ContentAlignment.MiddleLeft, true);
				for (int j = 0; j < 2; j++)
				{
					EditBox cell = new EditBox();
					cell.Name = prefixes[j] + i;
					cell.AutoSize = false;
					cell.SetBounds(352 + 120 * j, top, 120, 22);
					cell.KeyUpDownIndex = j * rowCount + i;
					cell.Validated += new EventHandler(cell_Validated);
					panelContent.Controls.Add(cell);
					cells[i, j] = cell;
				}
				top += 22;
			}
			top += 12;
			labelCASignTitle = NewLabel("电子签名串", 16, top, 80, 48, ContentAlignment.MiddleCenter, true);
			labelCASignContent = NewLabel("", 96, top, width - 112, 48, ContentAlignment.MiddleLeft, true);
			labelCASignContent.Name = "labelCASignContent";
			Name = GetType().Name;
			Size = new Size(width + 24, top + 48 + 42);
		}

		private Label NewLabel(string text, int left, int top, int width, int height, ContentAlignment align, bool border)
		{
			Label label = new Label();
			label.Text = text;
			label.TextAlign = align;
			if (border)
				label.BorderStyle = BorderStyle.FixedSingle;
			label.SetBounds(left, top, width, height);
			panelContent.Controls.Add(label);
			return label;
		}

		public override string Title
		{
			get { return title; }
		}

		protected override string XSLKey
		{
			get { return xslKey; }
		}

		protected override Label caLabel
		{
			get { return labelCASignContent; }
		}

		[System.ComponentModel.Description("修改标志")]
		public bool Modified
		{
			get { return bModified; }
			set { bModified = value; }
		}

		/// <summary>第row行第column列（0、1）的金额</summary>
		public decimal GetValue(int row, int column)
		{
			return cells[row, column].Value;
		}

		public void SetValue(int row, int column, decimal value)
		{
			cells[row, column].Value = value;
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend && !Browsed;
			for (int i = 1; i <= rowCount; i++)
				for (int j = 0; j < 2; j++)
				{
					cells[i, j].ReadOnly = !editable;
					SetEditControlBackColor(cells[i, j]);
				}
			dateTimePickerSsq.Enabled = editable;
			labelBZDW.Text = "编制单位：" + NsrEnvironment.Nsrmc;
			labelTitle.ForeColor = SbxmBase.TitleForColor;
			panelContent.BackColor = colorGround;
			if (imgGroundColor != null)
				BackgroundImage = imgGroundColor;
			ZenmetorControlLoaded = true;
		}

		#region 行次数据
		/// <summary>
		/// 从数据行读入：第i行两列取元素 fieldA+i 与 fieldB+i（文本，空或不能识别时为0）
		/// </summary>
		public void SetFields(object row, string fieldA, string fieldB)
		{
			SetColumn(row, fieldA, 0);
			SetColumn(row, fieldB, 1);
		}

		/// <summary>从数据行读入一列（column：0、1）：第i行取元素 field+i</summary>
		public void SetColumn(object row, string field, int column)
		{
			if (row == null)
				return;
			for (int i = 1; i <= rowCount; i++)
				cells[i, column].Value = StaticLib.ToDecimal(FieldOf(row, field + i).GetValue(row) as string);
		}

		/// <summary>写入数据行：元素 fieldA+i 与 fieldB+i 取第i行两列的金额</summary>
		public void GetFields(object row, string fieldA, string fieldB)
		{
			for (int i = 1; i <= rowCount; i++)
			{
				FieldOf(row, fieldA + i).SetValue(row, cells[i, 0].Value.ToString());
				FieldOf(row, fieldB + i).SetValue(row, cells[i, 1].Value.ToString());
			}
		}

		/// <summary>数据行中写作元素 element 的字段（字段名或其 XmlElement 名）</summary>
		private static FieldInfo FieldOf(object row, string element)
		{
			FieldInfo field = row.GetType().GetField(element);
			if (field != null)
				return field;
			foreach (FieldInfo each in row.GetType().GetFields())
				foreach (System.Xml.Serialization.XmlElementAttribute attribute in each.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), false))
					if (attribute.ElementName == element)
						return each;
			throw new MissingFieldException(row.GetType().Name, element);
		}

		/// <summary>设置某行次的两个金额（导入时调用）；没有这一行次时不变</summary>
		public void SetCellValue(string line, decimal value1, decimal value2)
		{
			int row;
			if (!int.TryParse(line, out row) || row < 1 || row > rowCount)
				return;
			cells[row, 0].Value = value1;
			cells[row, 1].Value = value2;
			bModified = true;
		}

		/// <summary>全部金额为0</summary>
		public bool IsEmpty()
		{
			for (int i = 1; i <= rowCount; i++)
				if (cells[i, 0].Value != 0 || cells[i, 1].Value != 0)
					return false;
			return true;
		}

		/// <summary>计算：源码没有给出本表的计算规则，各行按填报的金额保存</summary>
		public void Calculate()
		{
		}

		/// <summary>审核：源码没有给出本表的审核规则</summary>
		public void Check()
		{
		}

		/// <summary>清空报表（查看已发送的报表时只读）</summary>
		public void LoadComplete()
		{
			Clear();
			Browsed = true;
		}

		/// <summary>清空报表，可以填写</summary>
		public void LoadComplete1()
		{
			Clear();
			Browsed = false;
		}

		private void Clear()
		{
			bool loaded = ZenmetorControlLoaded;
			ZenmetorControlLoaded = false;
			for (int i = 1; i <= rowCount; i++)
				cells[i, 0].Value = cells[i, 1].Value = 0;
			ZenmetorControlLoaded = loaded;
		}

		public void SetFirstControlFocus()
		{
			ActiveControl = cells[1, 0];
			cells[1, 0].Focus();
		}

		private void cell_Validated(object sender, EventArgs e)
		{
			if (!ZenmetorControlLoaded || !((EditBox)sender).IsModified)
				return;
			bModified = true;
			labelCASignContent.ForeColor = Color.Gray;
			HideCA();
			TrigZenmetorChangedEvent();
		}
		#endregion

		#region 所属期
		private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
		{
			// 所属期为所选月份的月末，最晚为申报月份的上月末
			DateTime ssq = dateTimePickerSsq.Value.AddMonths(1);
			if (ssq.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
				SetDateTimePickerSsq(DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1));
			else
				SetDateTimePickerSsq(DateTime.ParseExact(ssq.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1));
			SSQS = dateTimePickerSsq.Value;
			bModified = true;
			if (SSQChanged != null)
				SSQChanged(this, null);
		}

		public void SetDateTimePickerSsq(DateTime date)
		{
			dateTimePickerSsq.ValueChanged -= new EventHandler(dateTimePickerSsq_ValueChanged);
			dateTimePickerSsq.Value = date;
			dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
		}

		public DateTime GetDateTimePickerSsq()
		{
			return dateTimePickerSsq.Value;
		}
		#endregion

		#region 打印
		public void PrintPreview()
		{
			Validate();
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ZenmetorPageSetup(ref printingSystem);
			ContainerPrintLink link = new ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			link.PrintPreview(this);
		}

		public void Print()
		{
			Validate();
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
	}
}
