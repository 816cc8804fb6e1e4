/*
 * Collects the folders that hold a taxpayer's VAT attachment export files for the three months of
 * a quarter, then validates and reads those files. It records their totals on a shared attachment
 * object and copies the files into the environment's send directory. The caller sets
 * AttachmentType, Environment, NsrBasicInfor and ZzsFjmx before showing the form, and OnLoad then
 * calls Init to pick the attachment code (myBddm), the default folders and the display text. A
 * browse button replaces a month's folder only after CheckPath finds every expected file in the
 * new folder. The OK button dispatches on myBddm to GetFjInfoOfPb007, ReadPB014 or ReadFj, which
 * fill the matching ZzsFjmx arrays and set DialogResult.OK when they succeed.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Collections;
	using System.IO;
	using System.Xml;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Boxes 1, 2 and 3 always stand for the reporting month minus three, two and one months. Init,
	/// btnBrowser_Click, CheckPath, ReadFj, ReadPB014 and GetFjInfoOfPb007 all use this same
	/// offset, so a change to it must be made in each of them.
	/// </summary>
	public class FormAddQuaterAttach : System.Windows.Forms.Form
	{
		#region -  构造函数（Constructor）  - 
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Label labelTsjc;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label labelBsyf;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelFjbt;
		private System.Windows.Forms.Button buttonBrowse1;
		private System.Windows.Forms.TextBox textBoxPath1;
		private System.Windows.Forms.Button buttonBrowse2;
		private System.Windows.Forms.TextBox textBoxPath2;
		private System.Windows.Forms.Button buttonBrowse3;
		private System.Windows.Forms.TextBox textBoxPath3;
		private System.Windows.Forms.Label labelMonth1;
		private System.Windows.Forms.Label labelMonth2;
		private System.Windows.Forms.Label labelMonth3;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Attachment code text such as "PB002". Init matches it by upper-cased substring, so it
		/// must be set before the form loads and must not be null, or ToUpper throws. ReadFj passes
		/// it unchanged to AttachmentHelper.LoadAttachment and stores it as FJMC.
		/// </summary>
		public string AttachmentType;
		/// <summary>
		/// Base folder for the default month folders of every code except PB007 and PB014; Init
		/// appends one yyyyMM subfolder per month.
		/// </summary>
		public static  string UploadFilePath="C:\\DKZK\\数据上报";
        /// <summary>
        /// Plays the same role as UploadFilePath, but only for PB007.
        /// </summary>
        public static string UploadFilePath007 = @"C:\Program Files\hkjdc\";
		public bool IsTaxpayerFlag;
        /// <summary>
        /// Receives the results of OK: the readers assign its PB002JB, PB007JB–PB009JB and PB014JB
        /// arrays, so the caller must supply it before OK is pressed.
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFj ZzsFjmx;

		private Bravotix.Qyd.Data.NsrEnvironment curEnv;
		private Bravotix.Qyd.Data.NsrBasicInfor nsrBasic;
        /// <summary>
        /// Attachment code chosen by Init. btnOk_Click branches on it, and CheckPath and
        /// GetPbPrefix use it to find file names. It stays "PB001" when AttachmentType matches no
        /// known code.
        /// </summary>
        string myBddm = "PB001";
		/// <summary>
		/// Names of the JK and CRC files. Init sets them for the month before the reporting month,
		/// and ReadFj overwrites them for each month it reads.
		/// </summary>
		private string pbFileName;
		private string pbCRCFileName;
		private string pb007FileName;
		private string pb007CRCFileName;
		/// <summary>
		/// Set by Init only when the code is PB007.
		/// </summary>
		private string pb008FileName;
		private string pb008CRCFileName;
		private string pb009FileName;
		private string pb009CRCFileName;
		private decimal je;
		private decimal se;
		private int count;
		private string attributeJe;
		private string attributeSe;
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Builds the controls only. Code-dependent text and folders come later from OnLoad, after
		/// the caller has set the public fields and properties.
		/// </summary>
		public FormAddQuaterAttach()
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
			// Child components are released only on an explicit Dispose; a finalizer call passes
			// false and goes straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			 btnClose =((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
			 btnImport =((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
			 labelTsjc =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 richTextBox1 =((System.Windows.Forms.RichTextBox)(new System.Windows.Forms.RichTextBox()));
			 buttonBrowse1 =((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
			 textBoxPath1 =((System.Windows.Forms.TextBox)(new System.Windows.Forms.TextBox()));
			 labelMonth1 =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 labelBsyf =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 label2 =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 labelFjbt =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 buttonBrowse2 =((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
			 textBoxPath2 =((System.Windows.Forms.TextBox)(new System.Windows.Forms.TextBox()));
			 labelMonth2 =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 buttonBrowse3 =((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
			 textBoxPath3 =((System.Windows.Forms.TextBox)(new System.Windows.Forms.TextBox()));
			 labelMonth3 =((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
			 groupBox1 =((System.Windows.Forms.GroupBox)(new System.Windows.Forms.GroupBox()));
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// btnClose
			//
			this.btnClose.DialogResult = ((System.Windows.Forms.DialogResult)(System.Windows.Forms.DialogResult.Cancel));
			this.btnClose.Location = new System.Drawing.Point(408, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 51;
			this.btnClose.Text = "取消(&C)";
			//
			// btnImport
			//
			this.btnImport.Location = new System.Drawing.Point(320, 344);
			this.btnImport.Name = "btnImport";
			this.btnImport.TabIndex = 50;
			this.btnImport.Text = "确定(&Y)";
			this.btnImport.Click += new System.EventHandler(this.btnOk_Click);
			//
			// labelTsjc
			//
			this.labelTsjc.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelTsjc.Location = new System.Drawing.Point(26, 120);
			this.labelTsjc.Name = "labelTsjc";
			this.labelTsjc.Size = new System.Drawing.Size(461, 28);
			this.labelTsjc.TabIndex = 49;
			this.labelTsjc.Text = "    添加该数据文件前请确认已使用“采集软件申报文件检查程序”检查了数据并已通过检查。请在检查" +
				"通过后再添加该数据文件。";
			//
			// richTextBox1
			//
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = ((System.Windows.Forms.BorderStyle)(System.Windows.Forms.BorderStyle.None));
			this.richTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.richTextBox1.Location = new System.Drawing.Point(15, 49);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(472, 55);
			this.richTextBox1.TabIndex = 46;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "    废旧物资回收经营单位在申报时需同时发送由“废旧物资发票信息采集软件”生成的《废旧物资发票开具清单》数据文件。请输入要发送的文件路径或按[浏览]找到该路径。";
			//
			// buttonBrowse1
			//
			this.buttonBrowse1.Location = new System.Drawing.Point(376, 32);
			this.buttonBrowse1.Name = "buttonBrowse1";
			this.buttonBrowse1.TabIndex = 45;
			this.buttonBrowse1.Text = "浏览";
			this.buttonBrowse1.Click += new System.EventHandler(this.btnBrowser_Click);
			//
			// textBoxPath1
			//
			this.textBoxPath1.AutoSize = false;
			this.textBoxPath1.BackColor = System.Drawing.Color.White;
			this.textBoxPath1.BorderStyle = ((System.Windows.Forms.BorderStyle)(System.Windows.Forms.BorderStyle.FixedSingle));
			this.textBoxPath1.Enabled = false;
			this.textBoxPath1.ImeMode = ((System.Windows.Forms.ImeMode)(System.Windows.Forms.ImeMode.Off));
			this.textBoxPath1.Location = new System.Drawing.Point(104, 32);
			this.textBoxPath1.Name = "textBoxPath1";
			this.textBoxPath1.ReadOnly = true;
			this.textBoxPath1.Size = new System.Drawing.Size(264, 23);
			this.textBoxPath1.TabIndex = 43;
			this.textBoxPath1.Text = "";
			this.textBoxPath1.WordWrap = false;
			//
			// labelMonth1
			//
			this.labelMonth1.Location = new System.Drawing.Point(24, 32);
			this.labelMonth1.Name = "labelMonth1";
			this.labelMonth1.Size = new System.Drawing.Size(72, 24);
			this.labelMonth1.TabIndex = 44;
			this.labelMonth1.Text = "2014年07月";
			this.labelMonth1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// labelBsyf
			//
			this.labelBsyf.Font = new System.Drawing.Font("宋体", 9F);
			this.labelBsyf.ForeColor = System.Drawing.Color.Blue;
			this.labelBsyf.Location = new System.Drawing.Point(399, 17);
			this.labelBsyf.Name = "labelBsyf";
			this.labelBsyf.Size = new System.Drawing.Size(104, 24);
			this.labelBsyf.TabIndex = 42;
			this.labelBsyf.Text = "2004年6月";
			this.labelBsyf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label2
			//
			this.label2.Font = new System.Drawing.Font("宋体", 9F);
			this.label2.Location = new System.Drawing.Point(303, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 41;
			this.label2.Text = "报送月份：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// labelFjbt
			//
			this.labelFjbt.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.labelFjbt.Location = new System.Drawing.Point(12, 17);
			this.labelFjbt.Name = "labelFjbt";
			this.labelFjbt.Size = new System.Drawing.Size(272, 24);
			this.labelFjbt.TabIndex = 40;
			this.labelFjbt.Text = "PB001 代开发票抵扣清单 ";
			//
			// buttonBrowse2
			//
			this.buttonBrowse2.Location = new System.Drawing.Point(376, 64);
			this.buttonBrowse2.Name = "buttonBrowse2";
			this.buttonBrowse2.TabIndex = 54;
			this.buttonBrowse2.Text = "浏览";
			this.buttonBrowse2.Click += new System.EventHandler(this.btnBrowser_Click);
			//
			// textBoxPath2
			//
			this.textBoxPath2.AutoSize = false;
			this.textBoxPath2.BackColor = System.Drawing.Color.White;
			this.textBoxPath2.BorderStyle = ((System.Windows.Forms.BorderStyle)(System.Windows.Forms.BorderStyle.FixedSingle));
			this.textBoxPath2.Enabled = false;
			this.textBoxPath2.ImeMode = ((System.Windows.Forms.ImeMode)(System.Windows.Forms.ImeMode.Off));
			this.textBoxPath2.Location = new System.Drawing.Point(104, 64);
			this.textBoxPath2.Name = "textBoxPath2";
			this.textBoxPath2.ReadOnly = true;
			this.textBoxPath2.Size = new System.Drawing.Size(264, 23);
			this.textBoxPath2.TabIndex = 52;
			this.textBoxPath2.Text = "";
			this.textBoxPath2.WordWrap = false;
			//
			// labelMonth2
			//
			this.labelMonth2.Location = new System.Drawing.Point(24, 64);
			this.labelMonth2.Name = "labelMonth2";
			this.labelMonth2.Size = new System.Drawing.Size(72, 24);
			this.labelMonth2.TabIndex = 53;
			this.labelMonth2.Text = "2014年08月";
			this.labelMonth2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// buttonBrowse3
			//
			this.buttonBrowse3.Location = new System.Drawing.Point(376, 96);
			this.buttonBrowse3.Name = "buttonBrowse3";
			this.buttonBrowse3.TabIndex = 57;
			this.buttonBrowse3.Text = "浏览";
			this.buttonBrowse3.Click += new System.EventHandler(this.btnBrowser_Click);
			//
			// textBoxPath3
			//
			this.textBoxPath3.AutoSize = false;
			this.textBoxPath3.BackColor = System.Drawing.Color.White;
			this.textBoxPath3.BorderStyle = ((System.Windows.Forms.BorderStyle)(System.Windows.Forms.BorderStyle.FixedSingle));
			this.textBoxPath3.Enabled = false;
			this.textBoxPath3.ImeMode = ((System.Windows.Forms.ImeMode)(System.Windows.Forms.ImeMode.Off));
			this.textBoxPath3.Location = new System.Drawing.Point(104, 96);
			this.textBoxPath3.Name = "textBoxPath3";
			this.textBoxPath3.ReadOnly = true;
			this.textBoxPath3.Size = new System.Drawing.Size(264, 23);
			this.textBoxPath3.TabIndex = 55;
			this.textBoxPath3.Text = "";
			this.textBoxPath3.WordWrap = false;
			//
			// labelMonth3
			//
			this.labelMonth3.Location = new System.Drawing.Point(24, 96);
			this.labelMonth3.Name = "labelMonth3";
			this.labelMonth3.Size = new System.Drawing.Size(72, 24);
			this.labelMonth3.TabIndex = 56;
			this.labelMonth3.Text = "2014年09月";
			this.labelMonth3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.buttonBrowse2);
			this.groupBox1.Controls.Add(this.buttonBrowse3);
			this.groupBox1.Controls.Add(this.labelMonth2);
			this.groupBox1.Controls.Add(this.textBoxPath2);
			this.groupBox1.Controls.Add(this.textBoxPath1);
			this.groupBox1.Controls.Add(this.textBoxPath3);
			this.groupBox1.Controls.Add(this.labelMonth1);
			this.groupBox1.Controls.Add(this.labelMonth3);
			this.groupBox1.Controls.Add(this.buttonBrowse1);
			this.groupBox1.Location = new System.Drawing.Point(16, 176);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(488, 144);
			this.groupBox1.TabIndex = 59;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "上报数据目录";
			//
			// FormAddQuaterAttach
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(522, 384);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.labelTsjc);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.labelBsyf);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelFjbt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddQuaterAttach";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择附件所在路径";
			groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region - ========== 属性（Property） ========== - 

		/// <summary>
		/// Supplies SBNY, the reporting month from which every month calculation here starts, and
		/// ToSendDirectory, the folder that accepted files are copied into. It must be set before
		/// the form loads.
		/// </summary>
		[Description("环境参数")]
		public Bravotix.Qyd.Data.NsrEnvironment Environment
		{
			get{ return curEnv;}
			set{ curEnv=value;}
		}

		/// <summary>
		/// Its Nsrsbh goes into every expected file name and is compared with the taxpayer recorded
		/// in each file; it must be set before the form loads.
		/// </summary>
		[Description("纳税人信息")]
		public Bravotix.Qyd.Data.NsrBasicInfor NsrBasicInfor
		{
			get{ return nsrBasic;}
			set{ nsrBasic=value;}
		}


		#endregion

		#region - ========== 事件处理（EventProcessing） ========== - 
		/// <summary>
		/// Setting DialogResult on a modally shown form closes it with that result.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
		}

		/// <summary>
		/// Calls the base first so that Load subscribers run, then shows the reporting month and
		/// calls Init. Both read curEnv, so Environment must already be set.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			labelBsyf.Text=curEnv.SBNY.ToString("yyyy年MM月");
			this.Init(AttachmentType);
		}
		/// <summary>
		/// Each code check below is an independent substring test. If fjlx contains several codes,
		/// every matching block runs, and the last one in the order PB001, PB002, PB003, PB004,
		/// PB005, PB007, PB014 decides myBddm, the file names and the text.
		/// </summary>
		private void Init(string fjlx)
		{
			this.labelTsjc.Visible=true;
			// sbny is the month before the reporting month. With reporting month M, box 1 gets
			// folder M-3, box 2 gets M-2 and box 3 gets M-1, each named yyyyMM.
			DateTime sbny=curEnv.SBNY.AddMonths(-1);
			// PB007 folders sit under UploadFilePath007, and PB014 uses one fixed folder for all
			// three months with no month subfolder. Every other code uses UploadFilePath with a
			// yyyyMM subfolder.
			if(fjlx.ToUpper().IndexOf("PB007")!=-1)
			{
				this.textBoxPath1.Text = Path.Combine(UploadFilePath007,sbny.AddMonths(-2).ToString("yyyyMM")); 
				this.textBoxPath2.Text = Path.Combine(UploadFilePath007,sbny.AddMonths(-1).ToString("yyyyMM")); 
				this.textBoxPath3.Text = Path.Combine(UploadFilePath007,sbny.ToString("yyyyMM")); 
			}
			else if(fjlx.ToUpper().IndexOf("PB014")!=-1)
    			this.textBoxPath1.Text=this.textBoxPath2.Text=this.textBoxPath3.Text=(@"C:\Program Files\bsmykpxt\gqbssb\"); 
			else
			{
				this.textBoxPath1.Text = Path.Combine(UploadFilePath,sbny.AddMonths(-2).ToString("yyyyMM")); 
				this.textBoxPath2.Text = Path.Combine(UploadFilePath,sbny.AddMonths(-1).ToString("yyyyMM")); 
				this.textBoxPath3.Text = Path.Combine(UploadFilePath,sbny.ToString("yyyyMM")); 
			}

            if (fjlx.ToUpper().IndexOf("PB001") != -1)
            {
                myBddm = "PB001";
                // Names are built as prefix, then the yyyyMM of sbny, then "_", the taxpayer id
                // and "_JK.XML" or "_CRC.XML". ReadFj rebuilds the same pattern for each month
                // through GetPbPrefix.
                this.pbFileName = "DKZZSZYFPDKL" + sbny.ToString("yyyyMM") + "_" + this.nsrBasic.Nsrsbh + "_JK.XML";
                this.pbCRCFileName = "DKZZSZYFPDKL" + sbny.ToString("yyyyMM") + "_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                attributeJe = "JE";
                attributeSe = "SE";
                this.labelFjbt.Text = "PB001 代开专用发票抵扣清单 ";
                this.richTextBox1.Text = "    增值税申报中抵扣代开发票的一般纳税人需同时发送由“通用税务数据采集软件”生成的《代开专用发票抵扣清单》数据文件。请按[浏览]找到要发送的文件路径。";

            }

            if (fjlx.ToUpper().IndexOf("PB002") != -1)
            {
                attributeJe = "YXDKYFJE";
                attributeSe = "JXSE";
                this.pbFileName="YSFPDKL"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_JK.XML";
                this.pbCRCFileName="YSFPDKL"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";

                this.labelFjbt.Text = "PB002  运输发票抵扣清单 ";
                this.richTextBox1.Text = "    增值税申报中抵扣运输业发票的一般纳税人需同时发送由“通用税务数据采集软件”生成的《增值税运输发票抵扣清单》数据文件。请按[浏览]找到要发送的文件路径。";
                myBddm = "PB002";
            }
            if (fjlx.ToUpper().IndexOf("PB003") != -1)
            {
                attributeJe = "FPJE";
                attributeSe = "JSDKSE";
                this.pbFileName="FJWZFPDKL"+sbny.ToString("yyyyMM")+"_"+this.nsrBasic.Nsrsbh+"_JK.XML";
                this.pbCRCFileName="FJWZFPDKL"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                this.labelFjbt.Text = "PB003 废旧物资发票抵扣清单 ";
                this.richTextBox1.Text = "    增值税申报中抵扣废旧物资的一般纳税人需同时发送由“通用税务数据采集软件”生成的《废旧物资发票抵扣清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
                myBddm = "PB003";
            }
            if (fjlx.ToUpper().IndexOf("PB004") != -1)
            {
                attributeJe="";
                attributeSe="SE";
                this.pbFileName="HGWSPZ"+sbny.ToString("yyyyMM")+"_"+this.nsrBasic.Nsrsbh+"_JK.XML";
                this.pbCRCFileName="HGWSPZ"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                this.labelFjbt.Text = "PB004 海关完税凭证抵扣清单 ";
                this.richTextBox1.Text = "    增值税申报中抵海关完税凭证的一般纳税人需同时发送由“通用税务数据采集软件”生成的《海关完税凭证抵扣清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
                myBddm = "PB004";
            }

            if (fjlx.ToUpper().IndexOf("PB005") != -1)
            {
                attributeJe = "FPJE";
                attributeSe = "";

                this.pbFileName="FJWZFPCGL"+sbny.ToString("yyyyMM")+"_"+this.nsrBasic.Nsrsbh+"_JK.XML";
                this.pbCRCFileName="FJWZFPCGL"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                this.labelFjbt.Text = "PB005 废旧物资发票开具清单 ";
                this.richTextBox1.Text = "    废旧物资回收经营单位在申报时需同时发送由“通用税务数据采集软件”生成的《废旧物资发票开具清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
                myBddm = "PB005";
            }

            if (fjlx.ToUpper().IndexOf("PB007") != -1)
            {
                attributeJe="KPJE";
                attributeSe="";

                // PB007 also names its PB008 and PB009 companion files, because GetFjInfoOfPb007
                // reads and sends all three together; the hint label is hidden for this code.
                this.pbFileName="JDCFPQD"+sbny.ToString("yyyyMM")+"_"+this.nsrBasic.Nsrsbh+"_JK.XML";
                this.pb008FileName="JDCFPLYC"+sbny.ToString("yyyyMM")+"_"+this.nsrBasic.Nsrsbh+"_JK.XML";
                this.pb009FileName="JDCFPCGL"+sbny.ToString("yyyyMM")+"_"+this.nsrBasic.Nsrsbh+"_JK.XML";
                this.pbCRCFileName="JDCFPQD"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                this.pb008CRCFileName="JDCFPLYC"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                this.pb009CRCFileName="JDCFPCGL"+sbny.ToString("yyyyMM")+"_" + this.nsrBasic.Nsrsbh + "_CRC.XML";
                this.labelFjbt.Text = "PB007 机动车销售发票 ";
                this.richTextBox1.Text = "    增值税申报中机动车辆生产、经销、进口企业需同时发送《机动车辆销售统一发票清单》、《统一发票存根联清单》、《机动车销售统一发票领用存月报表》数据文件。请按[浏览]找到要发送的文件路径。";
                this.labelTsjc.Visible=false;
                myBddm = "PB007";

            }

           if(fjlx.ToUpper().IndexOf("PB014")!=-1)
           {
           // The PB014 name puts the taxpayer id before the month and has no CRC companion.
           // ReadPB014 gets its file name from AttachmentHelper.GetFile instead.
           this.pbFileName = "gqbssb_" + nsrBasic.Nsrsbh + "_" + sbny.ToString("yyyyMM") + ".XML";
             this.richTextBox1.Text = "    核定保税区区内贸易标志的单位在申报时需同时发送由“保税贸易开票系统”生成的《外高桥保税区区内贸易表》数据文件。请输入要发送的文件路径或按[浏览]找到该路径，该路径下需存在如下文件：" ;
                this.labelFjbt.Text="PB014 外高桥保税区区内贸易表";
                this.labelTsjc.Visible=false;
                myBddm = "PB014";
           }
		} 
		/// <summary>
		/// All three browse buttons share this handler, and the box number is the last character of
		/// the sender's Name, so the buttons must keep names ending in 1, 2 or 3. For example,
		/// button 2 maps to the reporting month minus two (2-4). The dialog always opens at box 1's
		/// folder.
		/// </summary>
		private void btnBrowser_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fileDlg=new FolderBrowserDialog();
			fileDlg.ShowNewFolderButton=false;
			fileDlg.SelectedPath=textBoxPath1.Text;
			fileDlg.Description="请选择 "+labelFjbt.Text+"所在的文件夹";

			string name=(sender as Control).Name;
			int index=int.Parse(name.Substring(name.Length-1));
			DateTime currentDate=Environment.SBNY.AddMonths(index-4);
			// A chosen folder replaces the box text only when CheckPath finds all required files;
			// otherwise CheckPath has already shown an error and the old path stays. The boxes are
			// disabled and read-only, so this is the only way their text changes.
			if (fileDlg.ShowDialog()==DialogResult.OK )
			{
                string path = fileDlg.SelectedPath;
				if( CheckPath(path,currentDate))
				{
					switch(index)
					{
						case 1:
							this.textBoxPath1.Text=path;
							break;
						case 2:
							this.textBoxPath2.Text=path;
							break;
						case 3:
							this.textBoxPath3.Text=path;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Checks boxes 1 to 3 in order against months M-3, M-2 and M-1, and stops at the first
		/// folder that lacks a file, after that folder's error message.
		/// </summary>
		private bool CheckPath()
		{
			for(int i=0;i<3;i++)
			{
				string path=(i==0?this.textBoxPath1.Text:(i==1?this.textBoxPath2.Text:this.textBoxPath3.Text));
				DateTime ssq=Environment.SBNY.AddMonths(i-3);
				if(!CheckPath(path,ssq)) return false;
			}
			return true;
		}
		/// <summary>
		/// Asks AttachmentHelper for the file names required for myBddm, the month and the
		/// taxpayer, and reports only the first missing one. An empty list passes.
		/// </summary>
		private bool CheckPath(string path,DateTime ssq)
		{
		    string[] fileList=AttachmentHelper.GetCheckList(myBddm,ssq,this.nsrBasic.Nsrsbh);
			foreach(string file in fileList)
				if(!System.IO.File.Exists(System.IO.Path.Combine(path,file)))
				{
					MessageBox.Show(this,"路径"+path+"下没有文件"+file,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			return true;
		}

		/// <summary>
		/// The PB007 and PB014 readers set DialogResult themselves, even when no month was
		/// accepted. The other codes close the form only when ReadFj found at least one month;
		/// otherwise the dialog stays open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(myBddm=="PB007")
				GetFjInfoOfPb007();
			else if (this.myBddm == "PB014")
			{
				if (ReadPB014())
					this.DialogResult = DialogResult.OK;
			}
			else
			{
				ArrayList arr=ReadFj();
				if(arr.Count>0)
				{
					// Only PB002 stores its list on ZzsFjmx here; for the other codes the records
					// only drive the copy below.
					if(myBddm=="PB002") ZzsFjmx.PB002JB=(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx[])arr.ToArray(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx));

					foreach(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx fjmx in arr)
					{
						// Each entry's PATH holds the JK and CRC names. Any existing copy in
						// ToSendDirectory is deleted first, and File.Copy throws
						// FileNotFoundException if either source file is absent.
						foreach(string path in fjmx.PATH)
						{
							string tofile=System.IO.Path.Combine(curEnv.ToSendDirectory,path);
							if(System.IO.File.Exists(tofile)) System.IO.File.Delete(tofile);
							System.IO.File.Copy(System.IO.Path.Combine(fjmx.SourcePath,path),tofile,true);
						}
					}
					this.DialogResult=DialogResult.OK;
				}
				else if(myBddm=="PB002")
                    ZzsFjmx.PB002JB=null;
			}
		}
        /// <summary>
        /// A month's file is accepted only if it exists, its head nsrsbh equals the taxpayer's, and
        /// both ssq_q and ssq_z start with that month's yyyyMM; for example, box 2 needs both
        /// period fields to begin with M-2. Accepted files are copied to ToSendDirectory at once,
        /// and PB014JB becomes null when none qualify. It returns true on every path that does not
        /// throw.
        /// </summary>
        private bool ReadPB014()
        {
            ArrayList arrList = new ArrayList();
            for (int i = 1; i <= 3; ++i)
            {
                TextBox tbPath = GetPathControl(i);
                string dir = tbPath.Text;
                DateTime ssq = Environment.SBNY.AddMonths(i - 4);
                string fileName = AttachmentHelper.GetFile("PB014", ssq, this.nsrBasic.Nsrsbh);
                string path = System.IO.Path.Combine(dir, fileName);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external references such as DTDs are not fetched while the
                // file loads.
                doc.XmlResolver = null;
                // A month whose file is absent is skipped, as in the other readers.
                if (!System.IO.File.Exists(path))
                    continue;
                doc.Load(path);
                // SelectSingleNode returns null for a missing element, so a head lacking any of
                // these nodes throws on InnerText. A period value shorter than six characters
                // makes Substring throw.
                string nsrsbh = doc.DocumentElement.SelectSingleNode("/schema/head/nsrsbh").InnerText;
                if (nsrsbh != this.nsrBasic.Nsrsbh)
                    continue;
                string ssqq = doc.DocumentElement.SelectSingleNode("/schema/head/ssq_q").InnerText;
                string ssqz = doc.DocumentElement.SelectSingleNode("/schema/head/ssq_z").InnerText;
                if (ssqz.Substring(0, 6) != ssq.ToString("yyyyMM") ||
                    ssqq.Substring(0, 6) != ssq.ToString("yyyyMM"))
                    continue;
                // The head totals are stored as the raw strings from the file, with no conversion.
                Bravotix.Qyd.Data.Zenmetor07.Zzs.TypePB014 fjmx014 = new Bravotix.Qyd.Data.Zenmetor07.Zzs.TypePB014();
                fjmx014.FJMC = "PB014外高桥保税区区内贸易表";
                fjmx014.SSNY = ssq.ToString("yyyyMM");
                fjmx014.ZCPZJE = doc.DocumentElement.SelectSingleNode("/schema/head/zpzje").InnerText;
                fjmx014.TPZJE = doc.DocumentElement.SelectSingleNode("/schema/head/tpzje").InnerText;
                fjmx014.ZCFPS = doc.DocumentElement.SelectSingleNode("/schema/head/zcfps").InnerText;
                fjmx014.ZFFPS = doc.DocumentElement.SelectSingleNode("/schema/head/zffps").InnerText;
                fjmx014.TPFPS = doc.DocumentElement.SelectSingleNode("/schema/head/tpfps").InnerText;
                fjmx014.PATH = fileName;
                System.IO.File.Copy(path, System.IO.Path.Combine(this.Environment.ToSendDirectory, fileName), true);
                arrList.Add(fjmx014);
            }
            if (arrList.Count == 0)
                this.ZzsFjmx.PB014JB = null;
            else
                this.ZzsFjmx.PB014JB = (Bravotix.Qyd.Data.Zenmetor07.Zzs.TypePB014[])arrList.ToArray(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypePB014));
            return true;
        }
		/// <summary>
		/// Any index other than 1 or 2, including 0 or 4, yields box 3.
		/// </summary>
		private TextBox GetPathControl(int index)
		{
			switch(index)
			{
				case 1:
					return this.textBoxPath1;
				case 2:
					return this.textBoxPath2;
				case 3:
				default:
					return this.textBoxPath3;
			}
		}
		//读取pb007,008,009三类数据
		private void GetFjInfoOfPb007()
		{
			// A month is taken only when its PB007 key file exists and names this taxpayer. The
			// three lists are then filled together, so index k of each list refers to the same
			// month.
			ArrayList fjmx007=new ArrayList();
			ArrayList fjmx008=new ArrayList();
			ArrayList fjmx009=new ArrayList();
			for(int i=1;i<=3;i++)
			{
				DateTime ssq=curEnv.SBNY.AddMonths(i-4);
                string fileName007 = AttachmentHelper.GetKeyFile(myBddm, ssq, this.nsrBasic.Nsrsbh);
				string dir=GetPathControl(i).Text;
                if (!File.Exists(Path.Combine(dir, fileName007)))
					continue;
				if(! AttachmentHelper.CheckTaxPayer(Path.Combine(dir,fileName007),this.nsrBasic.Nsrsbh))
					continue;

				Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx fjmx=new Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx();
				fjmx.FJMC="PB007机动车辆销售统一发票清单";
				fjmx.PATH=new string[1];
				fjmx.PATH[0]=AttachmentHelper.GetFile("PB007",ssq,this.nsrBasic.Nsrsbh);
				fjmx.SSNY=ssq.ToString("yyyyMM");
				AttachmentHelper.LoadAttachment("PB007",Path.Combine(dir,fjmx.PATH[0]),fjmx);

				Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdclyc fjmx008Item=new Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdclyc();
				fjmx008Item.FJMC="PB008机动车销售统一发票了领用存月报表";
				fjmx008Item.PATH=new string[1];
				fjmx008Item.PATH[0]=AttachmentHelper.GetFile("PB008",ssq,this.nsrBasic.Nsrsbh);
				fjmx008Item.SSNY=ssq.ToString("yyyyMM");
				// Returning here leaves ZzsFjmx and DialogResult untouched, even though earlier
				// months' files were already copied. Both shown readers return true, so only an
				// exception stops a month.
				if(!getJdcFplyc(Path.Combine(dir,fjmx008Item.PATH[0]),"","","SCHEMA/TAXPAYER/Records/Record",ref fjmx008Item)) return;
				
				Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdccgl fjmx009Item=new Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdccgl();
				fjmx009Item.FJMC="PB009机动车销售存根联清单";
				fjmx009Item.PATH=new string[1];
				fjmx009Item.PATH[0]=AttachmentHelper.GetFile("PB009",ssq,this.nsrBasic.Nsrsbh);
				fjmx009Item.SSNY=ssq.ToString("yyyyMM");
				// PB009 records use lower-case "record", unlike PB008's "Record", and XPath
				// matching is case-sensitive.
				if(!getJdcFpCgl(Path.Combine(dir,fjmx009Item.PATH[0]),"KPJE","","SCHEMA/TAXPAYER/Records/record",ref fjmx009Item)) return;

				fjmx007.Add(fjmx);
				fjmx008.Add(fjmx008Item);
				fjmx009.Add(fjmx009Item);

				// All three files of the month are copied, overwriting existing ones, only after
				// all three were read.
				System.IO.File.Copy(Path.Combine(dir,fjmx.PATH[0]),Path.Combine(this.Environment.ToSendDirectory,fjmx.PATH[0]),true);
				System.IO.File.Copy(Path.Combine(dir,fjmx008Item.PATH[0]),Path.Combine(this.Environment.ToSendDirectory,fjmx008Item.PATH[0]),true);
				System.IO.File.Copy(Path.Combine(dir,fjmx009Item.PATH[0]),Path.Combine(this.Environment.ToSendDirectory,fjmx009Item.PATH[0]),true);
			}
			// OK is set below even when no month was accepted; in that case the three arrays are
			// set to null.
			if(fjmx007.Count>0)
			{
                ZzsFjmx.PB007JB=(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx[])fjmx007.ToArray(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx));
                ZzsFjmx.PB008JB=(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdclyc[])fjmx008.ToArray(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdclyc));
                ZzsFjmx.PB009JB=(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdccgl[])fjmx009.ToArray(typeof(Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdccgl));
			}
			else
			{
                ZzsFjmx.PB007JB=null;
                ZzsFjmx.PB008JB=null;
                ZzsFjmx.PB009JB=null;
			}
			this.DialogResult=DialogResult.OK;
		}

		/// <summary>
		/// Matches the prefixes Init uses; PB002 and any unlisted code fall through to the default.
		/// </summary>
		private string GetPbPrefix()
		{
			switch(myBddm)
			{
				case "PB001": return "DKZZSZYFPDKL";
				case "PB003": return "FJWZFPDKL";
				case "PB004": return "HGWSPZ";
				case "PB005": return "FJWZFPCGL";
				default: return "YSFPDKL";
			}
		}

		/// <summary>
		/// Reads months M-3 to M-1 from boxes 1 to 3 in order. A month is skipped when its JK file
		/// is absent or AttachmentHelper.CheckTaxPayer rejects it, so the result holds 0 to 3
		/// entries. Only the JK file's existence is tested here; each entry keeps its source folder
		/// and both file names for the copy in btnOk_Click.
		/// </summary>
		private ArrayList ReadFj()
		{
			ArrayList arr=new ArrayList();
			
			// Starting at -1 lets the increment at the top of the loop give 0, 1 and 2, which
			// become month offsets -3, -2 and -1.
			int i=-1;
			foreach(string dir in new string[3]{this.textBoxPath1.Text,this.textBoxPath2.Text,this.textBoxPath3.Text})
			{
				i++;
				DateTime sbny=Environment.SBNY.AddMonths(i-3);
				this.pbFileName = GetPbPrefix() + sbny.ToString("yyyyMM") + "_" + this.nsrBasic.Nsrsbh + "_JK.XML";
				this.pbCRCFileName = GetPbPrefix() + sbny.ToString("yyyyMM") + "_" + this.nsrBasic.Nsrsbh + "_CRC.XML";

				if(!System.IO.File.Exists(Path.Combine(dir,this.pbFileName))) 
				{
					continue;
				}
				if(! AttachmentHelper.CheckTaxPayer(Path.Combine(dir,pbFileName),this.nsrBasic.Nsrsbh))
					continue;
				Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx fjmx=new Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFjmx();
				AttachmentHelper.LoadAttachment(AttachmentType,Path.Combine(dir,pbFileName),fjmx);
				fjmx.FJMC=AttachmentType;
				fjmx.PATH=new string[2];
				fjmx.SourcePath=dir;
				fjmx.PATH[0]=this.pbFileName;
				fjmx.PATH[1]=this.pbCRCFileName;
				fjmx.SSNY=sbny.ToString("yyyyMM");
				arr.Add(fjmx);
			}
			return arr;
		}
		/// <summary>
		/// Every count starts at "0" and then takes the attributes of the last node matching
		/// recordPath; when nothing matches, the zeros remain. Each value passes through
		/// StaticLib.ToDecimal and back to a string, and BQZFS feeds BQYSZF. It returns true
		/// whenever it does not throw.
		/// </summary>
		private bool getJdcFplyc(string filename,string attributeje,string attributese,string recordPath,ref Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdclyc fjmx008)
		{
			bool result=false;
			fjmx008.BQKJ="0";
			fjmx008.QCKC="0";
			fjmx008.BQLG="0";
			fjmx008.BQJH="0";
			fjmx008.BQYSZF="0";
			fjmx008.QMKC="0";

			// The file is read with the system default encoding. The first line is set aside and
			// only the rest is parsed, unless nothing follows it, in which case that single line
			// is parsed. An empty file leaves s null, and LoadXml throws.
			StreamReader reader=new StreamReader(filename, System.Text.Encoding.Default);
			string firstLine;
			string s;

			try
			{
				firstLine = reader.ReadLine();
				s = reader.ReadToEnd();
				if (s == null || s == "") s = firstLine; 
			}
			finally
			{
				reader.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(s);
			XmlNodeList records = doc.SelectNodes(recordPath);
			if (records != null && records.Count > 0)
			{
				// Only the last matching record counts; earlier records in the file do not affect
				// the values.
				XmlNode record=records.Item(records.Count-1);
                // A missing attribute makes the indexer return null, so InnerText throws.
                fjmx008.BQKJ = Bravotix.Qyd.Util.StaticLib.ToDecimal(record.Attributes["BQKJS"].InnerText).ToString();
                fjmx008.QCKC = Bravotix.Qyd.Util.StaticLib.ToDecimal(record.Attributes["QCKCS"].InnerText).ToString();
                fjmx008.BQLG = Bravotix.Qyd.Util.StaticLib.ToDecimal(record.Attributes["BQLGS"].InnerText).ToString();
                fjmx008.BQJH = Bravotix.Qyd.Util.StaticLib.ToDecimal(record.Attributes["BQJHS"].InnerText).ToString();
                fjmx008.BQYSZF = Bravotix.Qyd.Util.StaticLib.ToDecimal(record.Attributes["BQZFS"].InnerText).ToString();
                fjmx008.QMKC = Bravotix.Qyd.Util.StaticLib.ToDecimal(record.Attributes["QMKCS"].InnerText).ToString();

			}
			result=true;
			return result;	

			
		}

		/// <summary>
		/// Sums DJ into JE and JE1–JE3 into their namesakes over every record matching recordPath;
		/// with no records, all four become "0". For example, if ToDecimal yields 100.00m and 50.5m
		/// for two DJ values, JE becomes "150.50", because decimal addition keeps the larger scale.
		/// It returns true whenever it does not throw.
		/// </summary>
		private bool getJdcFpCgl(string filename,string attributeje,string attributese,string recordPath,ref Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeJdccgl fjmx009)
		{
			bool result=false;
			decimal je=0;
			decimal je1=0;
			decimal je2=0;
			decimal je3=0;
			int count=0;
			// The file is read as in getJdcFplyc: the first line is skipped unless it is the only
			// line.
			StreamReader reader=new StreamReader(filename, System.Text.Encoding.Default);
			string firstLine;
			string s;

			try
			{
				firstLine = reader.ReadLine();
				s = reader.ReadToEnd();
				if (s == null || s == "") s = firstLine; 
			}
			finally
			{
				reader.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(s);
			XmlNodeList records=doc.SelectNodes(recordPath);
			foreach(XmlNode record in records)
			{
				string tmp=record.Attributes["DJ"].InnerText;
				decimal dj=Bravotix.Qyd.Util.StaticLib.ToDecimal(tmp);
				je=je+dj;
				tmp=record.Attributes["JE1"].InnerText;
				decimal je_1=Bravotix.Qyd.Util.StaticLib.ToDecimal(tmp);
				je1=je1+je_1;

				tmp=record.Attributes["JE2"].InnerText;
				decimal je_2=Bravotix.Qyd.Util.StaticLib.ToDecimal(tmp);
				je2=je2+je_2;

				tmp=record.Attributes["JE3"].InnerText;
				decimal je_3=Bravotix.Qyd.Util.StaticLib.ToDecimal(tmp);
				je3=je3+je_3;
				count++;
				
			}
			
			// String concatenation formats each total with the current culture, so the decimal
			// separator follows the user's settings.
			fjmx009.JE=""+je;
			fjmx009.JE1=""+je1;
			fjmx009.JE2=""+je2;
			fjmx009.JE3=""+je3;
			result=true;	
			return result;	
		}

		/// <summary>
		/// Marking every key press as handled discards typed characters, so an attached box can
		/// only be filled by code.
		/// </summary>
		private void txtFileDir_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true;
		}

		/// <summary>
		/// Any failure to start the program, including a missing executable, shows error code
		/// "00215" instead of propagating.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process p=System.Diagnostics.Process.Start(@"c:\SJJC\SJJC.exe");
			}
			catch
			{
                Bravotix.Qyd.Util.ErrorMessageBox.Show("00215","采集软件申报文件检查程序不存在");
			}
		}


		#endregion
	}
}
