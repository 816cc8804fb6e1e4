using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Print;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 会计报表页：what a statement form (StatementHostForm) asks of each of its pages, the balance
	/// sheet and the income statement: the page state the form sets, calculation, check, clearing
	/// (LoadComplete for a sent statement, LoadComplete1 for one to fill in), the period picker and
	/// the imported lines. The parts' own pages answer it as they are; the pages derived from
	/// StatementPage through it.
	/// </summary>
	public interface IStatementPage
	{
		bool Modified { get; set; }
		bool NewModified { get; set; }
		bool Browsed { get; set; }
		Color colorGround { get; set; }
		Image imgGroundColor { get; set; }
		void Calculate();
		void Check();
		void LoadComplete();
		void LoadComplete1();
		void SetFirstControlFocus();
		void SetCellValue(string line, decimal value1, decimal value2);
		DateTime GetDateTimePickerSsq();
		void SetDateTimePickerSsq(DateTime date);
	}

	/// <summary>
	/// 按行次填报的会计报表页的共同部分：a statement kept as numbered lines (行次) in its data class.
	/// It keeps the title, the form code (the signature item's BDID), the period picker (the
	/// month end of the chosen month, at the latest the end of the month before the filing month),
	/// the 编制单位, the signature labels, the page state and the printing; a derived page lays out
	/// its lines (StatementLinePage: a fixed number of numbered lines; StatementGridPage: rows the
	/// user enters in a grid).
	/// Calculate and Check change nothing.
	/// </summary>
	public abstract class StatementPage : UserControlSBXMBase, IStatementPage, IPrintablePage
	{
		protected Label labelTitle;
		protected Label labelBZDW;
		protected Label labelUnit;
		protected Label labelCASignTitle;
		protected Label labelCASignContent;
		protected DateTimePicker dateTimePickerSsq;
		protected PrintingSystem printingSystem = new PrintingSystem();

		private string title;
		private string xslKey;
		private bool bModified;

		/// <summary>新建的报表（没有已保存的数据）</summary>
		public bool NewModified { get; set; } = true;
		/// <summary>只查看（已发送的报表）</summary>
		public bool Browsed { get; set; }
		/// <summary>报表底色与底图（框架设置）</summary>
		public Color colorGround { get; set; } = Color.White;
		public Image imgGroundColor { get; set; }

		/// <summary>所属期改变</summary>
		public event EventHandler SSQChanged;

		/// <param name="title">报表名称</param>
		/// <param name="xslKey">表单代码（签名条目的BDID）</param>
		protected StatementPage(string title, string xslKey)
		{
			this.title = title;
			this.xslKey = xslKey;
			dateTimePickerSsq = new DateTimePicker();
			dateTimePickerSsq.Name = "dateTimePickerSsq";
			dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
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

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			bool editable = NsrEnvironment.CurFolder == FolderType.ToSend && !Browsed;
			SetEditable(editable);
			dateTimePickerSsq.Enabled = editable;
			labelBZDW.Text = "编制单位：" + NsrEnvironment.Nsrmc;
			labelTitle.ForeColor = SbxmBase.TitleForColor;
			panelContent.BackColor = colorGround;
			if (imgGroundColor != null)
				BackgroundImage = imgGroundColor;
			ZenmetorControlLoaded = true;
		}

		/// <summary>各行可否填写（待发送、不是只查看的报表）</summary>
		protected abstract void SetEditable(bool editable);

		/// <summary>清空各行</summary>
		protected abstract void Clear();

		/// <summary>结束正在进行的编辑（打印之前）</summary>
		protected abstract void EndEdit();

		public abstract void SetFirstControlFocus();

		/// <summary>设置某行次的两个金额（导入时调用）</summary>
		public abstract void SetCellValue(string line, decimal value1, decimal value2);

		/// <summary>计算：各行按填报的金额保存，不作计算</summary>
		public virtual void Calculate()
		{
		}

		/// <summary>审核：不作审核</summary>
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

		/// <summary>用户改了一行：修改标志，签名作废</summary>
		protected void ZenmetorModified()
		{
			bModified = true;
			labelCASignContent.ForeColor = Color.Gray;
			HideCA();
			TrigZenmetorChangedEvent();
		}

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
			EndEdit();
			NewPrintLink().PrintPreview(this);
		}

		public void Print()
		{
			EndEdit();
			NewPrintLink().Print();
		}

		private ContainerPrintLink NewPrintLink()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ZenmetorPageSetup(ref printingSystem);
			ContainerPrintLink link = new ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(Width + 4, Height);
			link.Container = this;
			link.ContainerTopLeft = new Point(0, 0);
			return link;
		}

		public void PageSetup()
		{
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(XSLKey, NsrEnvironment.AccountDirectory);
			form.ShowDialog();
		}
		#endregion
	}
}
