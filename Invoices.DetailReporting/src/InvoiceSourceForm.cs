/*
 * Runs a two-step dialog for filing invoice detail data. The first panel picks a data source. Next
 * opens a file picker, reads the chosen invoice file into fpTYFP, fills the summary labels and
 * checks the taxpayer ID, the date range, overlap with earlier filings and whether the invoices
 * are in the approved stock. Save then moves the file into the to-send folder and serializes an
 * InvoiceDetailDocument beside it. LoadZenmetorData sets sbFileName, fpmxFiles and the receipt
 * fields, and LoadZenmetorControl, the packaging methods and the delete method all read that
 * state, so it must run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;

using Bravotix.Qyd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Tykp.Qyd.SBSJCheck.DataFPP;

namespace Invoices.DetailReporting
{
	/// <summary>
	/// ReportCode and ReportName are virtual with FP002 defaults; a subclass returning FP003
	/// switches buttonNext_Click from the overlap warning to the whole-month rule, while both codes
	/// get the stock check.
	/// </summary>
	public class InvoiceSourceForm : SbxmBase
	{
		/// <summary>
		/// Container for non-control components such as timerWeb; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only in LoadZenmetorData; Save, GenerateSbFiles, GenerateSBKZRows and
		/// GetDataFileList combine it with a folder, so they need that call first.
		/// </summary>
		private string sbFileName;
		/// <summary>
		/// Receipt HTML built in LoadZenmetorData and written into the browser by ShowPanel; empty
		/// when there is no receipt.
		/// </summary>
		private string htmlString;
		/// <summary>
		/// Status name from the matching receipt row, shown in labelZT.
		/// </summary>
		private string JGMC;
		private System.Windows.Forms.Button buttonCancel2;
		private System.Windows.Forms.Label labelNoUse2;
		private System.Windows.Forms.Label labelNoUse;
		private System.Windows.Forms.Panel panelBody;
		private System.Windows.Forms.Panel panelHead;
		private System.Windows.Forms.Label labelZT;
		private System.Windows.Forms.Label labelBSRQ;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Shown only when a receipt exists, to render htmlString under the summary.
		/// </summary>
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private System.Windows.Forms.Timer timerWeb;
		private System.Windows.Forms.Panel panelSZSJY;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Panel panelAffirm;
		private System.Windows.Forms.Button buttonSave;

		//报送信息
		private InvoiceDetailDocument kpmxbs;

		#region 扫描临时目录获取开票清单文件个数
		/// <summary>
		/// The parsed invoice file. buttonNext_Click, LoadZenmetorControl and LoadZenmetorData set
		/// it; Save, SetUIValue and GetSbxmAbstract read its FPSY and Head.
		/// </summary>
		private Tykp.Qyd.SBSJCheck.DataFPP.InvoiceReport fpTYFP = null;
		/// <summary>
		/// Invoice file paths. Most methods read only index 0, while Save moves every entry; null
		/// means no file has been chosen and no saved filing exists.
		/// </summary>
		private string[] fpmxFiles = null;
		#endregion
		private System.Windows.Forms.Label labelJXFS;
		private System.Windows.Forms.Label labelYSFS;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelJZRQ;
		private System.Windows.Forms.Label labelKSRQ;
		private System.Windows.Forms.Label labelTPJE;
		private System.Windows.Forms.Label labelTPFS;
		private System.Windows.Forms.Label labelFPFS;
		private System.Windows.Forms.Label labelZPJE;
		private System.Windows.Forms.Label labelZPFS;
		private System.Collections.Specialized.StringDictionary fileList = new StringDictionary();
		/// <summary>
		/// Result code from the receipt; "0000" is treated as success elsewhere in this form.
		/// </summary>
		private string JGDM = "";
		/// <summary>
		/// Failure message from the receipt, shown by labelZT_Click.
		/// </summary>
		private string MSG = "";
		public InvoiceSourceForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();			

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InvoiceSourceForm));
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.panelSZSJY = new System.Windows.Forms.Panel();
			this.labelNoUse2 = new System.Windows.Forms.Label();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.panelAffirm = new System.Windows.Forms.Panel();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			this.panelHead = new System.Windows.Forms.Panel();
			this.labelZT = new System.Windows.Forms.Label();
			this.labelBSRQ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.labelNoUse = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel2 = new System.Windows.Forms.Button();
			this.panelBody = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.labelJZRQ = new System.Windows.Forms.Label();
			this.labelKSRQ = new System.Windows.Forms.Label();
			this.labelTPJE = new System.Windows.Forms.Label();
			this.labelTPFS = new System.Windows.Forms.Label();
			this.labelFPFS = new System.Windows.Forms.Label();
			this.labelZPJE = new System.Windows.Forms.Label();
			this.labelZPFS = new System.Windows.Forms.Label();
			this.labelJXFS = new System.Windows.Forms.Label();
			this.labelYSFS = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.timerWeb = new System.Windows.Forms.Timer(this.components);
			this.panelSZSJY.SuspendLayout();
			this.panelAffirm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			this.panelHead.SuspendLayout();
			this.panelBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSZSJY
			// 
			this.panelSZSJY.Controls.Add(this.labelNoUse2);
			this.panelSZSJY.Controls.Add(this.buttonNext);
			this.panelSZSJY.Controls.Add(this.buttonCancel);
			this.panelSZSJY.Controls.Add(this.label1);
			this.panelSZSJY.Controls.Add(this.radioButton3);
			this.panelSZSJY.Controls.Add(this.radioButton2);
			this.panelSZSJY.Controls.Add(this.radioButton1);
			this.panelSZSJY.Location = new System.Drawing.Point(0, 0);
			this.panelSZSJY.Name = "panelSZSJY";
			this.panelSZSJY.Size = new System.Drawing.Size(328, 192);
			this.panelSZSJY.TabIndex = 6;
			// 
			// labelNoUse2
			// 
			this.labelNoUse2.Location = new System.Drawing.Point(296, 168);
			this.labelNoUse2.Name = "labelNoUse2";
			this.labelNoUse2.Size = new System.Drawing.Size(8, 16);
			this.labelNoUse2.TabIndex = 12;
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(184, 140);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(67, 24);
			this.buttonNext.TabIndex = 11;
			this.buttonNext.Text = "下一步";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(72, 140);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(67, 24);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Gray;
			this.label1.Location = new System.Drawing.Point(48, 108);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(248, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "文件格式需符合上海市税务局公布的标准";
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(16, 68);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(288, 32);
			this.radioButton3.TabIndex = 8;
			this.radioButton3.Text = "从其他开票软件生成的开票数据文件中获取数据";
			// 
			// radioButton2
			// 
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(16, 44);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(320, 24);
			this.radioButton2.TabIndex = 7;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "从eTax@SH电脑开票软件生成的报送文件获取数据";
			// 
			// radioButton1
			// 
			this.radioButton1.Enabled = false;
			this.radioButton1.Location = new System.Drawing.Point(16, 20);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(304, 24);
			this.radioButton1.TabIndex = 6;
			this.radioButton1.Text = "从本机eTax@SH电脑开票软件数据库中获取开票数据";
			// 
			// panelAffirm
			// 
			this.panelAffirm.Controls.Add(this.axWebBrowser1);
			this.panelAffirm.Controls.Add(this.panelHead);
			this.panelAffirm.Controls.Add(this.labelNoUse);
			this.panelAffirm.Controls.Add(this.buttonSave);
			this.panelAffirm.Controls.Add(this.buttonCancel2);
			this.panelAffirm.Controls.Add(this.panelBody);
			this.panelAffirm.Location = new System.Drawing.Point(136, 232);
			this.panelAffirm.Name = "panelAffirm";
			this.panelAffirm.Size = new System.Drawing.Size(440, 272);
			this.panelAffirm.TabIndex = 7;
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.ContainingControl = this;
			this.axWebBrowser1.Enabled = true;
			this.axWebBrowser1.Location = new System.Drawing.Point(336, 80);
			this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
			this.axWebBrowser1.Size = new System.Drawing.Size(120, 120);
			this.axWebBrowser1.TabIndex = 53;
			// 
			// panelHead
			// 
			this.panelHead.Controls.Add(this.labelZT);
			this.panelHead.Controls.Add(this.labelBSRQ);
			this.panelHead.Controls.Add(this.label6);
			this.panelHead.Controls.Add(this.label14);
			this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHead.Location = new System.Drawing.Point(0, 0);
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(440, 36);
			this.panelHead.TabIndex = 52;
			// 
			// labelZT
			// 
			this.labelZT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelZT.ForeColor = System.Drawing.Color.Blue;
			this.labelZT.Location = new System.Drawing.Point(287, 16);
			this.labelZT.Name = "labelZT";
			this.labelZT.Size = new System.Drawing.Size(100, 17);
			this.labelZT.TabIndex = 48;
			this.labelZT.Click += new System.EventHandler(this.labelZT_Click);
			// 
			// labelBSRQ
			// 
			this.labelBSRQ.ForeColor = System.Drawing.Color.Blue;
			this.labelBSRQ.Location = new System.Drawing.Point(103, 16);
			this.labelBSRQ.Name = "labelBSRQ";
			this.labelBSRQ.Size = new System.Drawing.Size(100, 17);
			this.labelBSRQ.TabIndex = 46;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(223, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 17);
			this.label6.TabIndex = 47;
			this.label6.Text = "状态：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(31, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(66, 17);
			this.label14.TabIndex = 45;
			this.label14.Text = "报送日期：";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNoUse
			// 
			this.labelNoUse.Location = new System.Drawing.Point(352, 256);
			this.labelNoUse.Name = "labelNoUse";
			this.labelNoUse.Size = new System.Drawing.Size(24, 8);
			this.labelNoUse.TabIndex = 51;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonSave.Location = new System.Drawing.Point(119, 220);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(57, 28);
			this.buttonSave.TabIndex = 50;
			this.buttonSave.Text = "保存";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel2
			// 
			this.buttonCancel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonCancel2.Location = new System.Drawing.Point(247, 220);
			this.buttonCancel2.Name = "buttonCancel2";
			this.buttonCancel2.Size = new System.Drawing.Size(57, 28);
			this.buttonCancel2.TabIndex = 49;
			this.buttonCancel2.Text = "取消";
			this.buttonCancel2.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// panelBody
			// 
			this.panelBody.Controls.Add(this.label12);
			this.panelBody.Controls.Add(this.label11);
			this.panelBody.Controls.Add(this.label10);
			this.panelBody.Controls.Add(this.label9);
			this.panelBody.Controls.Add(this.label8);
			this.panelBody.Controls.Add(this.labelJZRQ);
			this.panelBody.Controls.Add(this.labelKSRQ);
			this.panelBody.Controls.Add(this.labelTPJE);
			this.panelBody.Controls.Add(this.labelTPFS);
			this.panelBody.Controls.Add(this.labelFPFS);
			this.panelBody.Controls.Add(this.labelZPJE);
			this.panelBody.Controls.Add(this.labelZPFS);
			this.panelBody.Controls.Add(this.labelJXFS);
			this.panelBody.Controls.Add(this.labelYSFS);
			this.panelBody.Controls.Add(this.label7);
			this.panelBody.Controls.Add(this.label13);
			this.panelBody.Controls.Add(this.label4);
			this.panelBody.Controls.Add(this.label2);
			this.panelBody.Location = new System.Drawing.Point(16, 48);
			this.panelBody.Name = "panelBody";
			this.panelBody.Size = new System.Drawing.Size(400, 168);
			this.panelBody.TabIndex = 8;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(208, 80);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 17);
			this.label12.TabIndex = 35;
			this.label12.Text = "退票金额：";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 17);
			this.label11.TabIndex = 34;
			this.label11.Text = "退票份数：";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 112);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 17);
			this.label10.TabIndex = 33;
			this.label10.Text = "废票份数：";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(208, 48);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 17);
			this.label9.TabIndex = 32;
			this.label9.Text = "正票金额：";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(66, 17);
			this.label8.TabIndex = 31;
			this.label8.Text = "正票份数：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelJZRQ
			// 
			this.labelJZRQ.ForeColor = System.Drawing.Color.Blue;
			this.labelJZRQ.Location = new System.Drawing.Point(288, 16);
			this.labelJZRQ.Name = "labelJZRQ";
			this.labelJZRQ.Size = new System.Drawing.Size(100, 17);
			this.labelJZRQ.TabIndex = 44;
			// 
			// labelKSRQ
			// 
			this.labelKSRQ.ForeColor = System.Drawing.Color.Blue;
			this.labelKSRQ.Location = new System.Drawing.Point(88, 16);
			this.labelKSRQ.Name = "labelKSRQ";
			this.labelKSRQ.Size = new System.Drawing.Size(100, 17);
			this.labelKSRQ.TabIndex = 42;
			// 
			// labelTPJE
			// 
			this.labelTPJE.ForeColor = System.Drawing.Color.Blue;
			this.labelTPJE.Location = new System.Drawing.Point(288, 80);
			this.labelTPJE.Name = "labelTPJE";
			this.labelTPJE.Size = new System.Drawing.Size(100, 17);
			this.labelTPJE.TabIndex = 40;
			// 
			// labelTPFS
			// 
			this.labelTPFS.ForeColor = System.Drawing.Color.Blue;
			this.labelTPFS.Location = new System.Drawing.Point(88, 80);
			this.labelTPFS.Name = "labelTPFS";
			this.labelTPFS.Size = new System.Drawing.Size(100, 17);
			this.labelTPFS.TabIndex = 39;
			// 
			// labelFPFS
			// 
			this.labelFPFS.ForeColor = System.Drawing.Color.Blue;
			this.labelFPFS.Location = new System.Drawing.Point(88, 112);
			this.labelFPFS.Name = "labelFPFS";
			this.labelFPFS.Size = new System.Drawing.Size(100, 17);
			this.labelFPFS.TabIndex = 38;
			// 
			// labelZPJE
			// 
			this.labelZPJE.ForeColor = System.Drawing.Color.Blue;
			this.labelZPJE.Location = new System.Drawing.Point(288, 48);
			this.labelZPJE.Name = "labelZPJE";
			this.labelZPJE.Size = new System.Drawing.Size(100, 17);
			this.labelZPJE.TabIndex = 37;
			// 
			// labelZPFS
			// 
			this.labelZPFS.ForeColor = System.Drawing.Color.Blue;
			this.labelZPFS.Location = new System.Drawing.Point(88, 48);
			this.labelZPFS.Name = "labelZPFS";
			this.labelZPFS.Size = new System.Drawing.Size(100, 17);
			this.labelZPFS.TabIndex = 36;
			// 
			// labelJXFS
			// 
			this.labelJXFS.ForeColor = System.Drawing.Color.Blue;
			this.labelJXFS.Location = new System.Drawing.Point(288, 144);
			this.labelJXFS.Name = "labelJXFS";
			this.labelJXFS.Size = new System.Drawing.Size(100, 17);
			this.labelJXFS.TabIndex = 48;
			// 
			// labelYSFS
			// 
			this.labelYSFS.ForeColor = System.Drawing.Color.Blue;
			this.labelYSFS.Location = new System.Drawing.Point(88, 144);
			this.labelYSFS.Name = "labelYSFS";
			this.labelYSFS.Size = new System.Drawing.Size(100, 17);
			this.labelYSFS.TabIndex = 47;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(208, 144);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(66, 17);
			this.label7.TabIndex = 46;
			this.label7.Text = "缴销份数：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 144);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(66, 17);
			this.label13.TabIndex = 45;
			this.label13.Text = "遗失份数：";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(208, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 17);
			this.label4.TabIndex = 43;
			this.label4.Text = "截止日期：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 41;
			this.label2.Text = "开始日期：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timerWeb
			// 
			this.timerWeb.Tick += new System.EventHandler(this.timerWeb_Tick);
			// 
			// InvoiceSourceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(746, 524);
			this.Controls.Add(this.panelSZSJY);
			this.Controls.Add(this.panelAffirm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InvoiceSourceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择数据源 – 开票明细报送";
			this.Load += new System.EventHandler(this.InvoiceSourceForm_Load);
			this.panelSZSJY.ResumeLayout(false);
			this.panelAffirm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			this.panelHead.ResumeLayout(false);
			this.panelBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 显示选择数据源面板或申报条件密面板
		/// </summary>
		/// <param name="tag">1--显示申报条件密面板 0--显示选择数据源面板</param>
		private void ShowPanel(int tag)
		{
			// Any tag other than 0 shows the confirmation panel, so ShowPanel(1) and ShowPanel(2)
			// behave the same.
			bool b1 = tag == 0 ? true : false;
			this.panelAffirm.Visible = !b1;
			this.panelSZSJY.Visible = b1;

			if(b1)
			{
				// Both views size the form from panelSZSJY (328 x 192): this one is 328 x 212, and
				// the summary view is 438 wide.
				this.Width = this.panelSZSJY.Width;
				this.Height = this.panelSZSJY.Height + 20;
				this.Text = "选择数据源 – " + this.ReportName;
			}
			else
			{
				// Fill docking lets panelAffirm take the whole client area once the source panel
				// is hidden.
				this.panelAffirm.Dock = DockStyle.Fill;
				this.Text = ReportName;
				this.Width = panelSZSJY.Width + 110;
				// An empty HZWJM means there is no receipt file. A sent filing without one is
				// shown as still being processed, and the browser stays hidden.
				if (this.HZWJM == "")
				{
					// CurFolder decides whether a receipt-less filing shows the status header
					// (sent) or just the bare summary.
					if (NsrEnvironment.CurFolder == FolderType.sentbox)
					{
						this.panelHead.Visible = true;
						this.panelBody.Top = this.panelHead.Height;
						
						this.panelBody.BorderStyle = BorderStyle.FixedSingle;
						// Height 192 + 105 = 297 leaves room for the header above the bordered
						// body.
						this.Height = this.panelSZSJY.Height + 105;

						this.labelZT.Text = "受理中";
					}
					else
					{
						// Without the header the body moves to the top and the form is 192 + 85 =
						// 277 high.
						this.Height = this.panelSZSJY.Height + 85;
						this.panelHead.Visible = false;
						this.panelBody.Top = 0;
						this.panelBody.BorderStyle = BorderStyle.None;
					}
					if (this.axWebBrowser1 != null)
					{
						this.axWebBrowser1.Visible = false;
					}
				}
				else
				{
					this.panelHead.Visible = true;
					this.panelBody.Top = this.panelHead.Height;
					this.panelBody.BorderStyle = BorderStyle.FixedSingle;
					this.axWebBrowser1.Visible = true;
					// The browser sits 10 pixels under panelBody, matches its width and is 215
					// high.
					this.axWebBrowser1.Left =  this.panelBody.Left;
					this.axWebBrowser1.Top = this.panelBody.Bottom + 10;
					this.axWebBrowser1.Width = this.panelBody.Width;
					this.axWebBrowser1.Height = 215;
					// Document is only non-null once a page has loaded. LoadZenmetorControl navigates
					// to about:blank and waits for that before calling this.
					mshtml.HTMLDocument doc= (mshtml.HTMLDocument) this.axWebBrowser1.Document;
					if (doc!= null)
					{
						// write replaces the blank page with the receipt HTML, and close ends the
						// document stream so the page is rendered.
						doc.write(htmlString);
						doc.close();
					}
					// 192 + 340 = 532 pixels fits header, body and browser.
					this.Height = this.panelSZSJY.Height + 340;
				}
			}
		}
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Both cancel buttons share this handler; on a modal form, setting DialogResult closes
			// it.
			this.DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// Only files directly inside tmp are deleted; subfolders are left. This keeps an earlier
		/// unzip from adding stale files to fpmxFiles.
		/// </summary>
		private void GetKpFile(string inputFileName)
		{
			//设置Zip解压目录
			string tmpTarget = Path.Combine(Application.StartupPath, @"tmp");
			//清空本地缓存 解压目录
			if (Directory.Exists(tmpTarget))
			{
				string[] fileList= Directory.GetFiles(tmpTarget);
				foreach (string file in fileList)
					File.Delete(file);
			}
			else
				Directory.CreateDirectory(tmpTarget);

			// Whatever UpZipFiles returns replaces fpmxFiles, so its list becomes the files later
			// methods read.
			fpmxFiles = Tykp.Qyd.SBSJCheck.CheckSBSJ.UpZipFiles(inputFileName, tmpTarget);
		}
		/// <summary>
		/// Only radioButton2 and radioButton3 reach the import, since radioButton1 is disabled in
		/// the designer. Cancelling the picker leaves the source panel as it is.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{


			#region 打开开票明细报送文件
			if (radioButton2.Checked || radioButton3.Checked)
			{
				#region 通过开票通文件获取开票明细清单
				FormAddSJWJ frmAdd = new FormAddSJWJ();
				// radioIndex starts at 1 and is overwritten with 2 or 3 for the checked option;
				// DeclarationCode passes the report code to the picker.
				frmAdd.radioIndex = 1;
				frmAdd.DeclarationCode = this.ReportCode;
				if (radioButton2.Checked)
				frmAdd.radioIndex = 2;
				if (radioButton3.Checked)
				frmAdd.radioIndex = 3;
				if (frmAdd.ShowDialog(this) == DialogResult.OK)
				{
					if (radioButton2.Checked)
					{
						fpmxFiles = new String[1];
						fpmxFiles[0] = frmAdd.InputFileName;
						if (fpmxFiles == null || fpmxFiles.Length == 0)
						{
							StaticLib.PromptMsg("导入文件纳税人识别号不一致.");
							return;
						}
					}
					if (radioButton3.Checked)
					{
						fpmxFiles = new String[1];
						fpmxFiles[0] = frmAdd.InputFileName;
						// Option 3 files must pass CheckSJeTax first; a non-empty result is an
						// error message, shown before returning.
						string checkInfo = Tykp.Qyd.SBSJCheck.CheckSBSJ.CheckSJeTax(fpmxFiles[0]);
						if (checkInfo != "")
						{
							StaticLib.PromptMsg(checkInfo);
							return;
						}
					}
					// Save stays disabled until every check below passes. A "No" answer or an ID
					// mismatch returns with it still disabled.
					buttonSave.Enabled = false;
					if (fpmxFiles.Length > 0)
					{
						// Only the first file is parsed; a null result or a missing FPSY skips all
						// checks.
						fpTYFP = Tykp.Qyd.SBSJCheck.CheckSBSJ.DeSerializeSBSJ(fpmxFiles[0]);
						if (fpTYFP != null && fpTYFP.FPSY!=null)
						{
							SetUIValue();
							// SetUIValue has already run, so on an ID mismatch the labels hold the
							// rejected file's figures while Save stays disabled.
							if (fpTYFP.Head.NSRSBH == NsrBasicInfor.Nsrsbh)
							{
								// firstDay is the last day of the month before SBNY. For example,
								// SBNY 2016-03-15 minus 15 days gives 2016-02-29, and firstDayStr1
								// becomes 20160201.
								string sbny = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMMdd");
								DateTime firstDay = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
								string firstDayStr = firstDay.ToString("yyyyMMdd");
								string firstDayStr1 = new DateTime(firstDay.Year, firstDay.Month,1).ToString("yyyyMMdd");
								// KSSJ and JSSJ must hold at least 8 characters, the yyyyMMdd part
								// of "yyyyMMdd HH:mm:ss", or Substring throws.
								string ks = fpTYFP.FPSY.KSSJ.Substring(0, 8);
								string js = fpTYFP.FPSY.JSSJ.Substring(0, 8);
								if (radioButton2.Checked||radioButton3.Checked)
								{
									if (this.ReportCode == "FP002")
									{
										XmlDocument apndoc_fp_sbjl = new XmlDocument();
										// Filing feedback files are searched two folders above
										// HedsjDirectory.
										string rootDir = Path.Combine(NsrEnvironment.HedsjDirectory, @"..\..");
										// The newest feedback file is the last one after a name
										// sort. This holds only while the file names carry a
										// fixed-width timestamp.
										string[] sbxxFiles =Directory.GetFiles(rootDir, "*SSSX*.xml");
										if (sbxxFiles != null && sbxxFiles.Length > 0)
										{
											//根据文件名称排序文件
											Array.Sort(sbxxFiles);
											//获取最新生成的申报反馈信息文件---将日常报送成功申报的信息存入Hashtable中
											apndoc_fp_sbjl.Load(sbxxFiles[sbxxFiles.Length - 1]);

											//反馈的申报有可能不是当月的报表,所以意味着要查询反馈的申报中所有月份的申报信息
											XmlNodeList sbqks = apndoc_fp_sbjl.DocumentElement.SelectNodes("/SSSX/SBQK/SBQKRow[SBXMDM='" + this.ReportCode + "' and (SBQKDM='-1' or SBQKDM='0000')]");
											// Filings whose SBNY sorts before the month three
											// months back are ignored. For example, SBNY 2016-05
											// gives 201602. The comparison is ordinal on strings.
											string cont_sbny = NsrEnvironment.SBNY.AddMonths(-3).ToString("yyyyMM");
											bool sbqk_time_danger = false;
											if (sbqks != null && sbqks.Count > 0)
											{
												foreach (XmlNode sbqk in sbqks)
												{
													string rq_cond = sbqk["SBNY"].InnerText;
													//小于3个月不判断
													if (rq_cond.CompareTo(cont_sbny) < 0)
														continue;
													string ssq_s = sbqk["SSQS"].InnerText;
													string ssq_z = sbqk["SSQZ"].InnerText;
													//三个时间点的判断是否重叠
													if (js.CompareTo(ssq_s) < 0 || ks.CompareTo(ssq_z) > 0)
													{
														continue;
													}
													else
													{
														sbqk_time_danger = true;
														break;
													}
												}
											}
											if (sbqk_time_danger)
											{
												// The overlap is only a warning, and the user may
												// still continue.
												if (StaticLib.OptionMsg("开票开始日期和开票截止日期不能和已有“成功、受理中”的日常报送记录重叠，是否继续?") == DialogResult.No)
													return;
											}
										}
									}
									else if (this.ReportCode == "FP003")
									{
										// FP003 must cover exactly the whole previous calendar
										// month. For example, with SBNY in March 2016 the range
										// must be 20160201 to 20160229.
										if (ks != firstDayStr1 || js != firstDayStr)
										{
											StaticLib.PromptMsg("开始日期、截止日期必须为所属月度的第1天和最后1天，请重新添加该数据。");
											return;
										}
									}
									if (this.ReportCode == "FP002" || this.ReportCode == "FP003")
									{
										// Maps each invoice code FPDM to a list of {FPHS, FPHZ}
										// start/end pairs, since one code may have several
										// approved number segments.
										Hashtable fgSpaceTable = new Hashtable();
										//FP_GPXX_20160325_142202.xml
										string[] fyxx_files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*FP_GPXX*.xml");
										XmlDocument apndoc_fp_gpxx = new XmlDocument();
										if (fyxx_files != null && fyxx_files.Length > 0)
										{
											// The newest stock file is taken by name sort. With no
											// such file, none of the stock checks run and Save is
											// enabled.
											Array.Sort(fyxx_files);
											apndoc_fp_gpxx.Load(fyxx_files[fyxx_files.Length - 1]);

											//先建立发票代码对应核定的多个号码分段
											foreach (XmlNode node in apndoc_fp_gpxx.DocumentElement.SelectNodes("/FP_GPXX/GPXX/Row"))
											{
												string fpdm = node["FPDM"].InnerText;
												ArrayList tmp = null;
												if (fgSpaceTable.ContainsKey(fpdm))
													tmp = (ArrayList)fgSpaceTable[fpdm];
												else
												{
													tmp = new ArrayList();
													fgSpaceTable[fpdm] = tmp;
												}
												string[] hmfgs = new string[] { node["FPHS"].InnerText, node["FPHZ"].InnerText };
												tmp.Add(hmfgs);
											}

											//正票
											bool sfsj = false;
											if (fpTYFP != null && fpTYFP.KP != null && fpTYFP.KP.KPZL != null)
											{
												foreach (Tykp.Qyd.SBSJCheck.DataFPP.InvoiceCategoryRecord zl in fpTYFP.KP.KPZL)
												{
													if (zl != null && zl.DataRows != null && zl.DataRows.Length > 0)
													{
														for (int i = 0; i < zl.DataRows.Length; i++)
														{
															Tykp.Qyd.SBSJCheck.DataFPP.InvoiceIssueRecord zzzl = zl.DataRows[i];
															if (zzzl != null)
															{
																// An invoice code missing from the approved stock
																// counts as out of stock.
																if (!fgSpaceTable.ContainsKey(zzzl.FPDM))
																{
																	sfsj = true;
																	break;
																}
																ArrayList tmp = (ArrayList)fgSpaceTable[zzzl.FPDM];
																int j = 0;
																for (j = 0; j < tmp.Count; j++)
																{
																	string[] xx = (string[])tmp[j];
																	// Bounds are inclusive and compared as strings. This
																	// gives numeric order only when the numbers share
																	// the same zero-padded width, e.g. "00000150" lies
																	// within "00000101".."00000200".
																	if (zzzl.FPHM.CompareTo(xx[0]) >= 0 && zzzl.FPHM.CompareTo(xx[1]) <= 0)
																		break;
																}
																// The loop ran to the end without a break, so no
																// segment contains this number.
																if (j == tmp.Count)
																{
																	sfsj = true;
																	break;
																}
															}
														}
														// Leaves the category loop as well once an
														// out-of-stock invoice is found.
														if (sfsj)
														{
															break;
														}
													}
												}
												//遗失
												if (!sfsj && fpTYFP.YSFP != null && fpTYFP.YSFP.DataRows != null && fpTYFP.YSFP.DataRows.Length > 0)
												{
                                                    // Lost invoices follow the same segment test as
                                                    // issued ones.
                                                    for (int i = 0; i < fpTYFP.YSFP.DataRows.Length; i++)
                                                    {
                                                        Tykp.Qyd.SBSJCheck.DataFPP.YSFPRow ysfp = fpTYFP.YSFP.DataRows[i];
                                                        // Rows without an invoice code are skipped, not
                                                        // flagged. Only the start number FPHS is checked
                                                        // against the segments.
                                                        if (ysfp == null||ysfp.FPDM==null||ysfp.FPDM=="")
															continue;
														if (!fgSpaceTable.ContainsKey(ysfp.FPDM))
														{
															sfsj = true;
															break;
														}
														ArrayList tmp = (ArrayList)fgSpaceTable[ysfp.FPDM];
														int j = 0;
														for (j = 0; j < tmp.Count; j++)
														{
															string[] xx = (string[])tmp[j];
															if (ysfp.FPHS.CompareTo(xx[0]) >= 0 && ysfp.FPHS.CompareTo(xx[1])<=0)
																break;
														}
														if (j == tmp.Count)
														{
															sfsj = true;
															break;
														}
													}
												}
												//缴销
												if (!sfsj && fpTYFP.JXFP != null && fpTYFP.JXFP.DataRows != null && fpTYFP.JXFP.DataRows.Length > 0)
												{
                                                    // Cancelled invoices use the same rules as lost
                                                    // ones: rows without FPDM are skipped and only FPHS
                                                    // is tested.
                                                    for (int i = 0; i < fpTYFP.JXFP.DataRows.Length; i++)
                                                    {
                                                        Tykp.Qyd.SBSJCheck.DataFPP.JXFPRow jxfp = fpTYFP.JXFP.DataRows[i];
														if (jxfp == null || jxfp.FPDM == null || jxfp.FPDM == "")
															continue;
														if (!fgSpaceTable.ContainsKey(jxfp.FPDM))
														{
															sfsj = true;
															break;
														}
														ArrayList tmp = (ArrayList)fgSpaceTable[jxfp.FPDM];
														int j = 0;
														for (j = 0; j < tmp.Count; j++)
														{
															string[] xx = (string[])tmp[j];
															if (jxfp.FPHS.CompareTo(xx[0]) >= 0 && jxfp.FPHS.CompareTo(xx[1]) <= 0)
																break;
														}
														if (j == tmp.Count)
														{
															sfsj = true;
															break;
														}
													}
												}
											}
											if (sfsj)
											{
												// An out-of-stock result is a warning only;
												// answering Yes still enables Save.
												if (StaticLib.OptionMsg("开票明细数据不在核定数据的“发票库存信息”内，是否继续?") == DialogResult.No)
													return;
											}
										}
									}
								}

								// Reached only when the taxpayer ID matches and every check passed
								// or its warning was accepted.
								buttonSave.Enabled = true;

							}
							else
							{
								StaticLib.PromptMsg("导入文件纳税人识别号不一致。");
								return;
							}
						}
					}
					// This is also reached when the file could not be read or has no FPSY. The
					// summary then stays empty and Save stays disabled.
					ShowPanel(1);
				}
				#endregion
			}
			#endregion
		}
		private void InvoiceSourceForm_Load(object sender, System.EventArgs e)
		{
		}
		#region 由继承者进行声明
		/// <summary>
		/// 表单代码
		/// </summary>
		public virtual string ReportCode
		{
			// Default code for this form; it chooses between the FP002 overlap warning and the
			// FP003 whole-month rule.
			get { return "FP002"; }
		}

		/// <summary>
		/// 表单名称
		/// </summary>
		public virtual string ReportName
		{
			get { return "开票明细报送"; }
		}
		#endregion

        /// <summary>
        /// Requires fpTYFP with FPSY loaded, and KSSJ/JSSJ in "yyyyMMdd HH:mm:ss" form.
        /// </summary>
        public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
        {
            // Sbblx and SE are fixed at "0". The period dates are parsed and reformatted, e.g.
            // "20160201 08:30:00" becomes "20160201".
            Bravotix.Qyd.Data.SbxmAbstract ab = new Bravotix.Qyd.Data.SbxmAbstract();
            ab.Nsrmc = NsrBasicInfor.Nsrmc;
            ab.Nsrsbh = NsrBasicInfor.Nsrsbh;
            ab.Sbbdm = this.ReportCode;
            ab.Sbblx = "0";
            ab.Sbbmc = this.ReportName;
            ab.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            ab.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            ab.SE = "0";
            ab.SSQS = StaticLib.ToDate(fpTYFP.FPSY.KSSJ, "yyyyMMdd HH:mm:ss").ToString("yyyyMMdd");
            ab.SSQZ = StaticLib.ToDate(fpTYFP.FPSY.JSSJ, "yyyyMMdd HH:mm:ss").ToString("yyyyMMdd");

            return ab;
        }
		public override void LoadZenmetorControl()
		{

			// An empty HZWJM skips all receipt display, leaving the status label blank.
			if (this.HZWJM != "")
			{
				object o = null;
				// Loads a blank page so the browser has a document for ShowPanel to write the
				// receipt HTML into.
				axWebBrowser1.Navigate("about:blank",ref o, ref o, ref o, ref o);

				// JGMC, MSG and JGDM are filled by LoadZenmetorData, so that must run first for the
				// status to show.
				this.labelZT.Text = this.JGMC;
				// JGDM "0000" is treated as success. Any other code, including an empty one when
				// the receipt has no matching row, turns the status red.
				if (MSG != null && MSG.Length > 0&&JGDM!="0000")
				{
					this.labelZT.Font = new Font("宋体", 9, FontStyle.Underline);
					this.labelZT.Cursor = Cursors.Hand;
				}
				// Red marks any code but "0000". The loop that follows pumps messages until the
				// blank page finishes, so ShowPanel finds a Document.
				if (JGDM!="0000")
					this.labelZT.ForeColor = Color.Red;
				while (axWebBrowser1.Busy) Application.DoEvents();
			}

			//设置UI界面
			if (fpmxFiles != null && fpmxFiles.Length > 0)
			{
				// Re-parses the attachment path set by LoadZenmetorData so a reopened filing shows
				// its figures.
				fpTYFP = Tykp.Qyd.SBSJCheck.CheckSBSJ.DeSerializeSBSJ(fpmxFiles[0]);
				if (fpTYFP != null&&fpTYFP.FPSY!=null)
					SetUIValue();
				// The length check keeps ToDate from seeing anything but an 8-digit yyyyMMdd date.
				if (this.kpmxbs != null && this.kpmxbs.Head != null && this.kpmxbs.Head.ReportDate != null && this.kpmxbs.Head.ReportDate.Length == 8)
					this.labelBSRQ.Text = StaticLib.ToDate(this.kpmxbs.Head.ReportDate, "yyyyMMdd").ToString("yyyy-MM-dd");
				// A known file opens on the summary view; otherwise the source panel is shown.
				ShowPanel(1);
			}
			else
				ShowPanel(0);
			
		}
		/// <summary>
		/// Callers check that fpTYFP and its FPSY are non-null before calling. Dates display as,
		/// e.g., "20160201 00:00:00" → 2016年02月01日.
		/// </summary>
		private void SetUIValue()
		{
			this.labelKSRQ.Text = StaticLib.ToDate(fpTYFP.FPSY.KSSJ, "yyyyMMdd HH:mm:ss").ToString("yyyy年MM月dd日");
			this.labelJZRQ.Text = StaticLib.ToDate(fpTYFP.FPSY.JSSJ, "yyyyMMdd HH:mm:ss").ToString("yyyy年MM月dd日");
			// Missing or empty totals are shown as "0" rather than blank.
			this.labelZPFS.Text = fpTYFP.FPSY.ZPFS == null || fpTYFP.FPSY.ZPFS == "" ? "0" : fpTYFP.FPSY.ZPFS;
			this.labelZPJE.Text = fpTYFP.FPSY.ZPJE == null || fpTYFP.FPSY.ZPJE == "" ? "0" : fpTYFP.FPSY.ZPJE;
			this.labelTPFS.Text = fpTYFP.FPSY.TPFS == null || fpTYFP.FPSY.TPFS == "" ? "0" : fpTYFP.FPSY.TPFS;
			this.labelTPJE.Text = fpTYFP.FPSY.TPJE == null || fpTYFP.FPSY.TPJE == "" ? "0" : fpTYFP.FPSY.TPJE;
			this.labelFPFS.Text = fpTYFP.FPSY.FPFS == null || fpTYFP.FPSY.FPFS == "" ? "0" : fpTYFP.FPSY.FPFS;
			this.labelYSFS.Text = fpTYFP.FPSY.YSFS == null || fpTYFP.FPSY.YSFS == "" ? "0" : fpTYFP.FPSY.YSFS;
			this.labelJXFS.Text = fpTYFP.FPSY.JXFS == null || fpTYFP.FPSY.JXFS == "" ? "0" : fpTYFP.FPSY.JXFS;
		}
		/// <summary>
		/// Must run before LoadZenmetorControl: it fixes sbFileName, restores kpmxbs and fpmxFiles
		/// from a saved filing, and reads the receipt.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// One file per taxpayer, declaration item, report and month, e.g.
			// SB1_<id>_FP002_FP002_201603.xml. Saving again in the same month overwrites it.
			this.sbFileName = "SB1_" + NsrBasicInfor.Nsrsbh + "_" + this.DeclarationItemCode + "_" + this.ReportCode + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";

			string toSendFile;
			#region 加载申报表数据
			// Sent filings are read from SentDirectory; any other folder reads from
			// ToSendDirectory.
			if (NsrEnvironment.CurFolder == FolderType.sentbox)
				toSendFile = Path.Combine(NsrEnvironment.SentDirectory, sbFileName);
			else
				toSendFile = Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
			// An existing saved filing opens read-only. Its attachment path is stored as a bare
			// name and resolved in the same folder as the filing.
			if (File.Exists(toSendFile))
			{
				//设置数据
				this.kpmxbs = (InvoiceDetailDocument)StaticLib.DeSerialize(toSendFile, Type.GetType("Invoices.DetailReporting.InvoiceDetailDocument"));
				// A restored filing keeps Save disabled until Next validates a new file.
				this.buttonSave.Enabled = false;
				fpmxFiles = new String[1];
				if(NsrEnvironment.CurFolder == FolderType.sentbox)
					fpmxFiles[0] = Path.Combine(NsrEnvironment.SentDirectory, kpmxbs.Attachments.Primary.PATH);
				else
					fpmxFiles[0] = Path.Combine(NsrEnvironment.ToSendDirectory, kpmxbs.Attachments.Primary.PATH);
			}
			else
				fpmxFiles = null;
			#endregion
			//开票清单文件按报送表中记录的附件路径读取，
			//因为如果更新则附件路径会被覆盖成空导致之后从已发送中选取不能够读取开票队列文件。
			if (fpmxFiles != null && fpmxFiles.Length > 0)
			{
				fpTYFP = Tykp.Qyd.SBSJCheck.CheckSBSJ.DeSerializeSBSJ(fpmxFiles[0]);
			}
			#region 加载回执信息
			// A null or empty receipt name clears htmlString but leaves MSG, JGDM and JGMC as they
			// were.
			if (this.HZWJM == null || this.HZWJM.Length == 0)
			{
				htmlString = string.Empty;
			}
			else
			{
				XmlDocument apphzdoc = new XmlDocument();
				// Encoding.Default is the system ANSI code page, so the receipt is read in that
				// encoding unless the file carries a BOM.
				StreamReader Sreader = new StreamReader(this.HZWJM, System.Text.Encoding.Default);
				try
				{
					apphzdoc.Load(Sreader);
				}
				finally
				{
					Sreader.Close();
				}
				// NewGetHtmlString builds the browser HTML from the receipt, the report code and
				// the tax office code.
				htmlString = SbxmBase.NewGetHtmlString(apphzdoc, this.ReportCode, NsrEnvironment.SWJGDM);
				// Only the receipt row whose BDDM equals this report code is used. With no such
				// row, all three fields are cleared.
				XmlNode node = apphzdoc.DocumentElement.SelectSingleNode("/SBHZ/HZJL/HZH[BDDM='"+ReportCode+"']");
				if (node != null)
				{
					MSG = node["MSG"].InnerText;
					JGDM = node["JGDM"].InnerText;
					JGMC = node["JGMC"].InnerText;
				}
				else
					MSG=JGDM=JGMC = string.Empty;
			}
			#endregion
		}
		public override string DeclarationItemCode
		{
			// This fixed code goes into sbFileName even when ReportCode is overridden.
			get { return "FP002"; }
		}
		/// <summary>
		/// Both files are copied into path, overwriting same-named files; the result is {filing
		/// copy, attachment copy}. The filing is always looked up in ToSendDirectory.
		/// </summary>
		public override string[] GenerateSbFiles(string path)
		{
			string zipFile = Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
			// Returns null unless both the saved filing and its attachment exist, so a filing
			// whose attachment has disappeared is not sent without it.
			if (File.Exists(zipFile)&&fpmxFiles!=null&&fpmxFiles.Length>0&&File.Exists(fpmxFiles[0]))
			{
				string[] sbfiles = new string[2];
				sbfiles[0] = copyFile(zipFile,path);
				sbfiles[1] = copyFile(fpmxFiles[0],path);
				return sbfiles;
			}
			else
				return null;
		}
		/// <summary>
		/// Same checks and copies as GenerateSbFiles, plus one descriptor row per copy; FILENAME
		/// holds just the file name.
		/// </summary>
		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			string zipFile = Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
			if (File.Exists(zipFile) && fpmxFiles != null && fpmxFiles.Length > 0 && File.Exists(fpmxFiles[0]))
			{
				string[] sbfiles = new string[2];
				Bravotix.Qyd.Data.SBKZRow[] kzRows = new SBKZRow[2];
				sbfiles[0] = copyFile(zipFile, path);
				sbfiles[1] = copyFile(fpmxFiles[0], path);
				SBKZRow kzRow1 = new SBKZRow();
				kzRow1.SBBDM = this.ReportCode;
				kzRow1.SBBMC = this.ReportName;
				kzRow1.FILENAME = new FileInfo(sbfiles[0]).Name;
				SBKZRow kzRow2 = new SBKZRow();
				// The second row marks the attachment with "FJ" and names the report code it
				// belongs to.
				kzRow2.SBBDM = "FJ";
				kzRow2.SBBMC = this.ReportCode;
				kzRow2.FILENAME = new FileInfo(sbfiles[1]).Name;
				kzRows[0] = kzRow1;
				kzRows[1] = kzRow2;
				return kzRows;
			}
			else
				return null;
		}
		public override string[] GetDataFileList()
		{
			string folder;
			if (NsrEnvironment.CurFolder == FolderType.todobox)
				folder = NsrEnvironment.ToSendDirectory;
			else
				folder = NsrEnvironment.SentDirectory;
			string xmlPath = Path.Combine(folder, this.sbFileName);
			if (File.Exists(xmlPath) && fpmxFiles != null && fpmxFiles.Length > 0)
			{
				// Path.Combine returns fpmxFiles[0] unchanged when it is already rooted, as it is
				// after Save. A bare name is resolved in folder.
				string mxPath = Path.Combine(folder,fpmxFiles[0]);
				if(File.Exists(mxPath))
				{
					string[] dataFiles = new String[2];
					dataFiles[0] = xmlPath;
					dataFiles[1] = mxPath;
					return dataFiles;
				}else
				{
					string[] dataFiles = new String[1];
					dataFiles[0] = xmlPath;
					return dataFiles;
				}
			}
			else
				return null;
		}
		/// <summary>
		/// Missing files are skipped, and the result is true in every case.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			// The filing and its attachment are deleted together through the same lookup.
			string[] dataFiles = GetDataFileList();

			if (dataFiles != null)
			{
				foreach (string dataFile in dataFiles)
					if (File.Exists(dataFile))
						File.Delete(dataFile);

			}
			return true;
		}
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			// TriggerSaveEvent fires only on a true result; Save has no false return, so only an
			// exception prevents it.
			if (Save())
			{
				this.TriggerSaveEvent();
			}
			// The form closes whatever Save returned.
			this.Close();
		}
		/// <summary>
		/// Copies into destfolder under the source's file name, overwriting; a missing source gives
		/// "" and no copy.
		/// </summary>
		private string copyFile(string sourcefilepath, string destfolder)
		{
			FileInfo myFile;
			if (File.Exists(sourcefilepath))
			{
				myFile = new FileInfo(sourcefilepath);
				string destfile = Path.Combine(destfolder, myFile.Name);
				myFile.CopyTo(destfile, true);
				return destfile;
			}
			return "";
		}
		/// <summary>
		/// Moves the chosen files first, then builds the filing document from fpTYFP and the
		/// environment, and serializes it to ToSendDirectory under sbFileName, overwriting any
		/// earlier save.
		/// </summary>
		public bool Save()
		{
			#region 复制文件到特定的文件夹下,并修改文件名称
			if (fpmxFiles != null && fpmxFiles.Length > 0)
			{
				for (int i = 0; i < fpmxFiles.Length; i++)
				{
					FileInfo myFile = new FileInfo(fpmxFiles[i]);
					// The picked file is moved, not copied. For example, C:\in\a.xml becomes
					// ToSendDirectory\FP002_a.xml and the original is deleted.
					string tofn = Path.Combine(NsrEnvironment.ToSendDirectory, ReportCode + "_" + myFile.Name);
					File.Copy(fpmxFiles[i], tofn, true);
					File.Delete(fpmxFiles[i]);
					// Later steps (PATH, packaging, deletion) must point at the moved copy, not
					// the deleted source.
					fpmxFiles[i] = tofn;
				}
			}
			#endregion
			this.kpmxbs = new InvoiceDetailDocument();
			kpmxbs.Head = new KpmxbsHead();
			kpmxbs.Head.TaxpayerId = NsrBasicInfor.Nsrsbh; 
			kpmxbs.Head.TaxpayerName = NsrBasicInfor.Nsrmc ;
			kpmxbs.Head.ReportCode = this.ReportCode; 
			kpmxbs.Head.ReportName = this.ReportName ;
			// The month comes from SBNY, e.g. March 2016 gives "201603".
			kpmxbs.Head.ReportMonth = NsrEnvironment.SBNY.ToString("yyyyMM");
			if (fpTYFP != null)
			{
				// The first 8 characters are the yyyyMMdd date part of KSSJ and JSSJ.
				kpmxbs.Head.PeriodStart = fpTYFP.FPSY.KSSJ.Substring(0, 8);
				kpmxbs.Head.PeriodEnd = fpTYFP.FPSY.JSSJ.Substring(0, 8);
			}
			kpmxbs.Head.ReportDate = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			kpmxbs.Attachments = new AttachmentSet();
			kpmxbs.Attachments.Primary = new AttachmentInfo();
			kpmxbs.Attachments.Primary.AttachmentName = "开票明细报送";
			// From here on, fpTYFP with FPSY and Head is required.
			kpmxbs.Attachments.Primary.RecordCount = fpTYFP.FPSY.JLS;
			if (fpmxFiles != null && fpmxFiles.Length > 0)
			{
				FileInfo myFile = new FileInfo(fpmxFiles[0]);
				// With the earlier example this stores "FP002_a.xml".
				kpmxbs.Attachments.Primary.PATH = myFile.Name;
			}
			kpmxbs.Attachments.Primary.SSNY = "";
			kpmxbs.Attachments.Primary.CreatedTime = fpTYFP.Head.SCSJ;
			// Counts pass through StaticLib.ToInt and amounts through StaticLib.ToDecimal before
			// being stored as text. The saved values are therefore parsed numbers, not the raw
			// strings SetUIValue displays.
			kpmxbs.Attachments.Primary.ZipMethod = "" + StaticLib.ToInt(fpTYFP.FPSY.ZPFS);
			kpmxbs.Attachments.Primary.ZipSize ="" + StaticLib.ToDecimal(fpTYFP.FPSY.ZPJE);
			kpmxbs.Attachments.Primary.ImageMethod = "" + StaticLib.ToInt(fpTYFP.FPSY.TPFS);
			kpmxbs.Attachments.Primary.ImageSize ="" + StaticLib.ToDecimal(fpTYFP.FPSY.TPJE);
			kpmxbs.Attachments.Primary.InvoiceMethod = "" + StaticLib.ToInt(fpTYFP.FPSY.FPFS);
			kpmxbs.Attachments.Primary.PaymentMethod = "" +StaticLib.ToInt(fpTYFP.FPSY.YSFS);
			kpmxbs.Attachments.Primary.TaxMethod = "" +StaticLib.ToInt(fpTYFP.FPSY.JXFS);

			// This is the file LoadZenmetorData, GetDataFileList and GenerateSbFiles look for.
			StaticLib.Serial(kpmxbs, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			return true;
		}

		private void timerWeb_Tick(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Wired to labelZT's Click in the designer.
		/// </summary>
		private void labelZT_Click(object sender, System.EventArgs e)
		{
			// The failure reason is only offered for a non-success code with a message, matching
			// the underlined status set in LoadZenmetorControl.
			if (MSG != null && MSG.Length > 0 && JGDM != "0000")
				MessageBox.Show("申报失败原因："+MSG, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
