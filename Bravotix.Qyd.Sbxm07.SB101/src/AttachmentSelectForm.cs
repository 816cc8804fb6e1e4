/*
 * Lets the user pick a folder that holds a VAT declaration attachment's XML data files, checks the
 * files and records their totals for submission. The caller sets Environment, NsrBasicInfor,
 * AttachmentType and ZzsFjmx before showing the form. On Load, init builds the expected file names
 * from AttachmentType, the taxpayer number and the month before curEnv.SBNY. Both Browse and OK
 * pass through checkDir. OK then dispatches on myBddm to readFj (PB001–PB005), GetFjInfoOfPb007 or
 * ReadPB014. These check the taxpayer number, total the record amounts into ZzsFjmx and copy the
 * files into curEnv.ToSendDirectory, setting DialogResult.OK only after their checks pass.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;

using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	public class AttachmentSelectForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Default root for the attachment folder; init appends the yyyyMM of the month before the
		/// declaration month.
		/// </summary>
		public static string UploadFilePath = @"C:\DKZK\数据上报";
		/// <summary>
		/// Root used instead of UploadFilePath for PB007; init also appends the yyyyMM folder to
		/// it.
		/// </summary>
		public static string UploadFilePath007 = @"C:\Program Files\hkjdc\";
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnBrowser;
		private System.Windows.Forms.Label labelFjbt;
		private System.Windows.Forms.Label labelBsyf;
		private System.Windows.Forms.TextBox txtFileDir;
		/// <summary>
		/// Set by the caller before Load. init matches codes such as "PB001" anywhere in it,
		/// ignoring case, and readFj stores it as the entry's FJMC.
		/// </summary>
		public string AttachmentType = null;
		/// <summary>
		/// When true, readFj skips the search for an existing PB002 entry, so a PB002 import always
		/// builds a new entry.
		/// </summary>
		public bool FDQNSR=false;
		/// <summary>
		/// Attachment list this form fills in; every import branch writes into it, so the caller
		/// must supply it before OK is pressed.
		/// </summary>
		public TypeFj ZzsFjmx=null;
		private NsrEnvironment curEnv;
		private NsrBasicInfor nsrBasic;
		/// <summary>
		/// Expected data file and its CRC companion, both set by init for the current code.
		/// </summary>
		private string pbFileName;
		private string pbCRCFileName;
		private string pb007FileName;
		private string pb007CRCFileName;
		/// <summary>
		/// Names of the second and third PB007 files; only init's PB007 block sets them.
		/// </summary>
		private string pb008FileName;
		private string pb008CRCFileName;
		private string pb009FileName;
		private string pb009CRCFileName;
        /// <summary>
        /// Current code, set by init; it stays PB001 when no block in init matches.
        /// </summary>
        private string myBddm = "PB001"; private decimal je;
		private decimal se;
		private int count;
		/// <summary>
		/// Attribute names that getFjxx(string) sums per record; an empty name means that total is
		/// skipped and stays 0.
		/// </summary>
		private String attributeJe;
		private String attributeSe;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label labelCRC;
		private System.Windows.Forms.Label labelCGL;
		private System.Windows.Forms.Button btnClose;
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Label labelOhter;
		private System.Windows.Forms.Label labelTsjc;

		public AttachmentSelectForm()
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
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFjbt = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelBsyf = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtFileDir = new System.Windows.Forms.TextBox();
			this.btnBrowser = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.labelTsjc = new System.Windows.Forms.Label();
			this.labelCRC = new System.Windows.Forms.Label();
			this.labelCGL = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.labelOhter = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelFjbt
			// 
			this.labelFjbt.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.labelFjbt.Location = new System.Drawing.Point(8, 16);
			this.labelFjbt.Name = "labelFjbt";
			this.labelFjbt.Size = new System.Drawing.Size(272, 24);
			this.labelFjbt.TabIndex = 0;
			this.labelFjbt.Text = "PB001 代开发票抵扣清单 ";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 9F);
			this.label2.Location = new System.Drawing.Point(299, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "报送月份：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelBsyf
			// 
			this.labelBsyf.Font = new System.Drawing.Font("宋体", 9F);
			this.labelBsyf.ForeColor = System.Drawing.Color.Blue;
			this.labelBsyf.Location = new System.Drawing.Point(395, 16);
			this.labelBsyf.Name = "labelBsyf";
			this.labelBsyf.Size = new System.Drawing.Size(104, 24);
			this.labelBsyf.TabIndex = 2;
			this.labelBsyf.Text = "2004年6月";
			this.labelBsyf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 262);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "文件路径";
			// 
			// txtFileDir
			// 
			this.txtFileDir.AutoSize = false;
			this.txtFileDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFileDir.Enabled = false;
			this.txtFileDir.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtFileDir.Location = new System.Drawing.Point(66, 258);
			this.txtFileDir.Name = "txtFileDir";
			this.txtFileDir.ReadOnly = true;
			this.txtFileDir.Size = new System.Drawing.Size(358, 23);
			this.txtFileDir.TabIndex = 3;
			this.txtFileDir.Text = "";
			this.txtFileDir.WordWrap = false;
			this.txtFileDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileDir_KeyPress);
			// 
			// btnBrowser
			// 
			this.btnBrowser.Location = new System.Drawing.Point(432, 258);
			this.btnBrowser.Name = "btnBrowser";
			this.btnBrowser.TabIndex = 6;
			this.btnBrowser.Text = "浏览";
			this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.richTextBox1.Location = new System.Drawing.Point(11, 48);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(472, 48);
			this.richTextBox1.TabIndex = 21;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "    废旧物资回收经营单位在申报时需同时发送由“废旧物资发票信息采集软件”生成的《废旧物资发票开具清单》数据文件。请输入要发送的文件路径或按[浏览]找到该路径，该路径下需存在如下两个文件：";
			// 
			// labelTsjc
			// 
			this.labelTsjc.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelTsjc.Location = new System.Drawing.Point(22, 183);
			this.labelTsjc.Name = "labelTsjc";
			this.labelTsjc.Size = new System.Drawing.Size(461, 28);
			this.labelTsjc.TabIndex = 34;
			this.labelTsjc.Text = "    添加该数据文件前请确认已使用“采集软件申报文件检查程序”检查了数据并已通过检查。请在检查通过后再添加该数据文件。";
			// 
			// labelCRC
			// 
			this.labelCRC.BackColor = System.Drawing.SystemColors.Control;
			this.labelCRC.Location = new System.Drawing.Point(136, 137);
			this.labelCRC.Name = "labelCRC";
			this.labelCRC.Size = new System.Drawing.Size(352, 16);
			this.labelCRC.TabIndex = 33;
			this.labelCRC.Text = "label4";
			this.labelCRC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCGL
			// 
			this.labelCGL.BackColor = System.Drawing.SystemColors.Control;
			this.labelCGL.Location = new System.Drawing.Point(136, 121);
			this.labelCGL.Name = "labelCGL";
			this.labelCGL.Size = new System.Drawing.Size(352, 16);
			this.labelCGL.TabIndex = 32;
			this.labelCGL.Text = "label3";
			this.labelCGL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(408, 312);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 38;
			this.btnClose.Text = "取消(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(320, 312);
			this.btnImport.Name = "btnImport";
			this.btnImport.TabIndex = 37;
			this.btnImport.Text = "确定(&Y)";
			this.btnImport.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// labelOhter
			// 
			this.labelOhter.BackColor = System.Drawing.SystemColors.Control;
			this.labelOhter.Location = new System.Drawing.Point(136, 153);
			this.labelOhter.Name = "labelOhter";
			this.labelOhter.Size = new System.Drawing.Size(352, 16);
			this.labelOhter.TabIndex = 39;
			this.labelOhter.Text = "label4";
			this.labelOhter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AttachmentSelectForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 353);
			this.Controls.Add(this.labelOhter);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.labelTsjc);
			this.Controls.Add(this.labelCRC);
			this.Controls.Add(this.labelCGL);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.btnBrowser);
			this.Controls.Add(this.txtFileDir);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelBsyf);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelFjbt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AttachmentSelectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择附件所在路径";
			this.Load += new System.EventHandler(this.AttachmentSelectForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region 属性
		[Description("环境参数")]
		public NsrEnvironment Environment
		{
			set
			{
				curEnv = value;
			}
			get
			{
				return curEnv;
			}
		}

		[Description("纳税人信息")]
		public NsrBasicInfor NsrBasicInfor
		{
			set
			{
				nsrBasic = value;
			}
			get
			{
				return nsrBasic;
			}
		}
		#endregion
		#region 事件
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		

		private void AttachmentSelectForm_Load(object sender, System.EventArgs e)
		{
			// curEnv must already be set when the form loads, since both this line and init read
			// SBNY.
			this.labelBsyf.Text=curEnv.SBNY.ToString("yyyy年MM月");

			init(AttachmentType);
		}
		private void init(string fjlx)
		{
			labelOhter.Visible=false;
			labelTsjc.Visible=true;
			// The data month is the one before the declaration month: an SBNY in July 2004 gives
			// 200406 in the default folder and in every file name.
			DateTime time = curEnv.SBNY.AddMonths(-1);
			// ToUpper plus IndexOf makes each test a case-insensitive substring match, so "pb007
			// 机动车" also selects PB007.
			if(fjlx.ToUpper().IndexOf("PB007")!=-1)
				txtFileDir.Text=Path.Combine(UploadFilePath007,time.ToString("yyyyMM"));
			else if(fjlx.ToUpper().IndexOf("PB014")!=-1)
				txtFileDir.Text=@"C:\Program Files\bsmykpxt\gqbssb\";
			else
				txtFileDir.Text=Path.Combine(UploadFilePath,time.ToString("yyyyMM"));
			txtFileDir.BackColor=Color.White;
			
			// The blocks are independent ifs, not else-ifs. When AttachmentType contains several
			// codes, the last matching block's settings stand.
			if(fjlx.ToUpper().IndexOf("PB001")!=-1)
			{
				myBddm="PB001";
				// For example: DKZZSZYFPDKL200406_<Nsrsbh>_JK.XML, with the CRC file differing
				// only in the suffix.
				this.pbFileName="DKZZSZYFPDKL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pbCRCFileName="DKZZSZYFPDKL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				attributeJe="JE";
				attributeSe="SE";
				this.labelFjbt.Text="PB001 代开专用发票抵扣清单 ";
				this.richTextBox1.Text="    增值税申报中抵扣代开发票的一般纳税人需同时发送由“通用税务数据采集软件”生成的《代开专用发票抵扣清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
				this.labelCGL.Text=pbFileName;
				this.labelCRC.Text=pbCRCFileName;
			}
			if(fjlx.ToUpper().IndexOf("PB002")!=-1)
			{
				attributeJe="YXDKYFJE";
				attributeSe="JXSE";
				this.pbFileName="YSFPDKL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pbCRCFileName="YSFPDKL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.labelFjbt.Text="PB002  运输发票抵扣清单 ";
					this.richTextBox1.Text="    增值税申报中抵扣运输业发票的一般纳税人需同时发送由“通用税务数据采集软件”生成的《增值税运输发票抵扣清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
				this.labelCGL.Text=pbFileName;
				this.labelCRC.Text=pbCRCFileName;
				myBddm="PB002";
			}

			if(fjlx.ToUpper().IndexOf("PB003")!=-1)
			{
				attributeJe="FPJE";
				attributeSe="JSDKSE";
				this.pbFileName="FJWZFPDKL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pbCRCFileName="FJWZFPDKL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.labelFjbt.Text="PB003 废旧物资发票抵扣清单 ";
				this.richTextBox1.Text="    增值税申报中抵扣废旧物资的一般纳税人需同时发送由“通用税务数据采集软件”生成的《废旧物资发票抵扣清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
				this.labelCGL.Text=pbFileName;
				this.labelCRC.Text=pbCRCFileName;
				myBddm="PB003";
			}
			if(fjlx.ToUpper().IndexOf("PB004")!=-1)
			{
				// PB004 sums only the SE attribute; its JE total stays 0.
				attributeJe="";
				attributeSe="SE";
				this.pbFileName="HGWSPZ"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pbCRCFileName="HGWSPZ"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.labelFjbt.Text="PB004 海关完税凭证抵扣清单 ";
				this.richTextBox1.Text="    增值税申报中抵海关完税凭证的一般纳税人需同时发送由“通用税务数据采集软件”生成的《海关完税凭证抵扣清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
				this.labelCGL.Text=pbFileName;
				this.labelCRC.Text=pbCRCFileName;
				myBddm="PB004";
			}
			if(fjlx.ToUpper().IndexOf("PB005")!=-1)
			{
				attributeJe="FPJE";
				attributeSe="";
				this.pbFileName="FJWZFPCGL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pbCRCFileName="FJWZFPCGL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.labelFjbt.Text="PB005 废旧物资发票开具清单 ";
				this.richTextBox1.Text="    废旧物资回收经营单位在申报时需同时发送由“通用税务数据采集软件”生成的《废旧物资发票开具清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
				this.labelCGL.Text=pbFileName;
				this.labelCRC.Text=pbCRCFileName;
				myBddm="PB005";
			}
			if(fjlx.ToUpper().IndexOf("PB007")!=-1)
			{
				attributeJe="KPJE";
				attributeSe="";
				this.pbFileName="JDCFPQD"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pb008FileName="JDCFPLYC"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pb009FileName="JDCFPCGL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				this.pbCRCFileName="JDCFPQD"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.pb008CRCFileName="JDCFPLYC"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.pb009CRCFileName="JDCFPCGL"+time.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				this.labelFjbt.Text="PB007 机动车销售发票 ";
				this.richTextBox1.Text="    增值税申报中机动车辆生产、经销、进口企业需同时发送《机动车辆销售统一发票清单》、《统一发票存根联清单》、《机动车销售统一发票领用存月报表》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下列文件：";
				this.labelCGL.Text=pbFileName;
				// For PB007 the three labels list its three JK files, and no CRC files are
				// expected.
				this.labelCRC.Text=pb009FileName;
				this.labelOhter.Text=pb008FileName;
				this.labelOhter.Visible=true;
				this.labelTsjc.Visible=false;
				myBddm="PB007";
			}
		   
			if(fjlx.ToUpper().IndexOf("PB014")!=-1)
			{
				// PB014's name puts the taxpayer number before the month, and there is no CRC
				// file, so labelCRC is hidden.
				this.pbFileName="gqbssb_" + nsrBasic.Nsrsbh + "_"+time.ToString("yyyyMM")+".XML";
				this.labelCGL.Text=pbFileName;
				this.labelCRC.Visible=false;
				this.richTextBox1.Text = "    核定保税区区内贸易标志的单位在申报时需同时发送由“保税贸易开票系统”生成的《外高桥保税区区内贸易表》数据文件。请输入要发送的文件路径或按[浏览]找到该路径，该路径下需存在如下文件：";
				this.labelFjbt.Text = "PB014 外高桥保税区区内贸易表";
				this.labelTsjc.Visible=false;
				myBddm="PB014";
			}
		}
		/// <summary>
		/// 浏览按钮响应事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBrowser_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fileDialog=new FolderBrowserDialog();
			fileDialog.ShowNewFolderButton = false;
			// The dialog opens at the current path. The text box changes only if the chosen folder
			// passes checkDir.
			fileDialog.SelectedPath=txtFileDir.Text;
			fileDialog.Description="请选择 "+this.labelFjbt.Text+"所在的文件夹";
			if(fileDialog.ShowDialog() == DialogResult.OK)
			{
				string path=fileDialog.SelectedPath;
				if(checkDir(path))
					txtFileDir.Text=path; 
			}
		}
		
		/// <summary>
		/// 检查路径下是否存在 CRC CGL 两个清单
		/// </summary>
		private bool checkDir(string dir)
		{
			// Reports only the first missing file, as a message, and returns false; true means
			// every file required for myBddm exists.
			bool result = false;
			if(myBddm == "PB007")
			{
				if(!File.Exists(dir + @"\"+this.pbFileName))
				{
					StaticLib.PromptMsg("该路径下没有文件"+this.pbFileName);
					result = false;
					return result;
				}
				else if(!File.Exists(dir + @"\"+this.pb008FileName))
				{
					StaticLib.PromptMsg("该路径下没有文件"+this.pb008FileName);
					result = false;
					return result;
				}
				else if(!File.Exists(dir + @"\"+this.pb009FileName))
				{
					StaticLib.PromptMsg("该路径下没有文件"+this.pb009FileName);
					result = false;
					return result;
				}
			}
			else if(myBddm == "PB014")
			{
				if(!File.Exists(Path.Combine(dir,pbFileName)))
				{
					MessageBox.Show(this,"该路径下没有文件"+pbFileName,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			else
			{
				// For PB001–PB005 the CRC file is checked before the JK file.
				if(!File.Exists(dir + @"\"+this.pbCRCFileName))
				{
					StaticLib.PromptMsg("该路径下没有文件"+this.pbCRCFileName);
					result = false;
					return result;
				}
				else if(!File.Exists(dir + @"\"+this.pbFileName))
				{
					StaticLib.PromptMsg("该路径下没有文件"+this.pbFileName);
					result = false;
					return result;
				}
			}

			result = true;
			return result;
		}
		/// <summary>
		/// 确定按钮响应事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// str and str1 become the full source paths of the CRC and JK files once readFj
			// succeeds.
			string str = "";
			string str1 = "";
			string fjcrc = "";
			// The wildcard prefix is used only in the PB001–PB005 branch below, to clear earlier
			// copies from the send folder; PB014 leaves it empty.
			switch (myBddm)
			{
				case "PB001":
					fjcrc = "DKZZSZYFPDKL*";
					break;
				case "PB002":
					fjcrc = "YSFPDKL*";
					break;
				case "PB003":
					fjcrc = "FJWZFPDKL*";
					break;
				case "PB004":
					fjcrc = "HGWSPZ*";
					break;
				case "PB005":
					fjcrc = "FJWZFPCGL*";
					break;
				case "PB007":
					fjcrc = "JDCFP*";
					break;
			}
			if(txtFileDir.Text==null)
				StaticLib.PromptMsg("该路径"+txtFileDir.Text+"不存在");
			else
			{
				if(checkDir(txtFileDir.Text))
				{
					// GetFjInfoOfPb007 sets DialogResult and copies the files itself; its return
					// value is not used here.
					if(myBddm=="PB007")
						GetFjInfoOfPb007();
					else if(myBddm=="PB014")
					{
						if(ReadPB014(txtFileDir.Text))
						{
							// Environment here is this form's property, so the target is
							// curEnv.ToSendDirectory; an existing file of the same name is
							// overwritten.
							File.Copy(Path.Combine(txtFileDir.Text,pbFileName),Path.Combine(Environment.ToSendDirectory,pbFileName),true);
							this.DialogResult = DialogResult.OK;
						}
					}
					else
					{
						if(readFj(txtFileDir.Text))
						{
							// Setting DialogResult on a modal form closes it only after the
							// handler returns, so the delete and copy steps below still run.
							this.DialogResult=DialogResult.OK;
							str = txtFileDir.Text + @"\"+this.pbCRCFileName;
							str1 = txtFileDir.Text + @"\"+this.pbFileName;
							// Deletes every file in the send folder whose name starts with this
							// type's prefix, both JK and CRC, so only the pair copied next
							// remains.
							string[] files=System.IO.Directory.GetFiles(curEnv.ToSendDirectory,fjcrc);
							foreach (string file in files) 
							{
								System.IO.File.Delete(file);
							}
							copyFile(str,curEnv.ToSendDirectory);
							copyFile(str1,curEnv.ToSendDirectory);
						}
					}
				}
			}
		}

		/// <summary>
		/// Accepts the PB014 file only for this taxpayer and the previous calendar month, then
		/// stores its head totals as strings in ZzsFjmx.PB014. Any exception, such as a missing
		/// head node or an unparsable ssq_z, is logged and returns false without a message box.
		/// </summary>
		private bool ReadPB014(string directory)
		{
			try
			{
				string fileName=Path.Combine(directory,pbFileName);
				XmlDocument doc=new XmlDocument();
				// A null resolver stops the loader from fetching external resources the file
				// refers to.
				doc.XmlResolver=null;
				doc.Load(fileName);
				string strNsrsbh=doc.DocumentElement.SelectSingleNode("/schema/head/nsrsbh").InnerText;
				if(strNsrsbh!=nsrBasic.Nsrsbh)
				{
					MessageBox.Show(this,"没有该纳税人数据！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}

				string ssqq=doc.DocumentElement.SelectSingleNode("/schema/head/ssq_q").InnerText;
				string ssqz=doc.DocumentElement.SelectSingleNode("/schema/head/ssq_z").InnerText;
				// Worked example: with SBNY 2004-07-15, AddDays(-15) gives 2004-06-30, so ssq_z
				// must be "20040630". ssq_q must then be 20040630 plus one day (20040701) minus
				// one month, which is "20040601".
				if(ssqz != curEnv.SBNY.AddDays(-1*curEnv.SBNY.Day).ToString("yyyyMMdd") || ssqq != DateTime.ParseExact(ssqz,"yyyyMMdd",null).AddDays(1).AddMonths(-1).ToString("yyyyMMdd"))
				{
					MessageBox.Show(this,"没有本所属期数据！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}

				TypePB014 pb014=new TypePB014();
				pb014.FJMC="PB014外高桥保税区区内贸易表";
				pb014.SSNY=curEnv.SBNY.AddMonths(-1).ToString("yyyyMM");
				pb014.ZCPZJE=doc.DocumentElement.SelectSingleNode("/schema/head/zpzje").InnerText;
				pb014.TPZJE=doc.DocumentElement.SelectSingleNode("/schema/head/tpzje").InnerText;
				pb014.ZCFPS=doc.DocumentElement.SelectSingleNode("/schema/head/zcfps").InnerText;
				pb014.ZFFPS=doc.DocumentElement.SelectSingleNode("/schema/head/zffps").InnerText;
				pb014.TPFPS=doc.DocumentElement.SelectSingleNode("/schema/head/tpfps").InnerText;
				pb014.PATH=pbFileName;

				this.ZzsFjmx.PB014 = pb014;
				return true;
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				return false;
			}
		}
		/// <summary>
		/// Reads the three PB007 files in order: the invoice list (summed KPJE), the usage report
		/// (last record) and the stub list (summed amounts). Each entry goes into ZzsFjmx as soon
		/// as it is read, so a later failure leaves earlier entries assigned and DialogResult
		/// unset. getNsrxx checks the taxpayer number only in the first file.
		/// </summary>
		private bool GetFjInfoOfPb007()
		{
			bool result = false;
			if(!getNsrxx(txtFileDir.Text))
				return result;
			DateTime time = curEnv.SBNY.AddMonths(-1);
			TypeFjmx fjmx007 = new TypeFjmx();
		
			// The SE attribute name is empty, so fjmx007.SE comes back as "0".
			result = getFjxx(txtFileDir.Text+@"\"+this.pbFileName, "KPJE", "", "SCHEMA/TAXPAYER/Records/record",
				ref fjmx007.JE, ref fjmx007.SE, ref fjmx007.FS);		
			if(!result)
				return result;
			fjmx007.FJMC = "PB007机动车辆销售统一发票清单";
			fjmx007.PATH = new string[1];
			fjmx007.PATH[0] = pbFileName;
			fjmx007.SSNY = time.ToString("yyyyMM");
			ZzsFjmx.PB007 = fjmx007;

			TypeJdclyc fjmx008 = new TypeJdclyc();
			result = getJdcFplyc(txtFileDir.Text+@"\"+this.pb008FileName, "", "", "SCHEMA/TAXPAYER/Records/Record", ref fjmx008);		
			if(!result)
				return result;
			fjmx008.FJMC = "PB008机动车销售统一发票了领用存月报表";
			fjmx008.PATH = new string[1];
			fjmx008.PATH[0] = pb008FileName;
			fjmx008.SSNY = time.ToString("yyyyMM");
			ZzsFjmx.PB008 = fjmx008;

			TypeJdccgl fjmx009 = new TypeJdccgl();
			result = getJdcFpCgl(txtFileDir.Text+@"\"+this.pb009FileName, "KPJE", "", "SCHEMA/TAXPAYER/Records/record",
				ref fjmx009);		
			if(!result)
				return result;
			fjmx009.FJMC = "PB009机动车销售存根联清单";
			fjmx009.PATH = new string[1];
			fjmx009.PATH[0] = pb009FileName;
			fjmx009.SSNY = time.ToString("yyyyMM");
			ZzsFjmx.PB009 = fjmx009;
			
			this.DialogResult=DialogResult.OK;
			// Unlike the PB001–PB005 branch, older files in the send folder are not cleared first;
			// copyFile overwrites same-named files.
			copyFile(txtFileDir.Text+@"\"+this.pbFileName,curEnv.ToSendDirectory);
			copyFile(txtFileDir.Text+@"\"+this.pb008FileName,curEnv.ToSendDirectory);
			copyFile(txtFileDir.Text+@"\"+this.pb009FileName,curEnv.ToSendDirectory);
			return result;		
		}
		/// <summary>
		/// Checks the taxpayer number, totals the JK file into je, se and count, then writes them
		/// into the ZzsFjmx slot for myBddm. The slot is either an existing entry or a new one.
		/// </summary>
		private bool readFj(string dir)
		{
			bool result = false;
			if(!getNsrxx(dir))
				return result;
			if(getFjxx(dir))
			{
				TypeFjmx fjmx = null;
				// Looks for an entry whose FJMC already contains the current code. The slots are
				// checked PB001 to PB005, so the last match wins.
				if(ZzsFjmx != null)
				{
					if(ZzsFjmx.PB001!=null && ZzsFjmx.PB001.FJMC.ToUpper().IndexOf(myBddm.ToUpper())!=-1)
						fjmx=ZzsFjmx.PB001;
					if(!FDQNSR)
						if(ZzsFjmx.PB002!=null && ZzsFjmx.PB002.FJMC.ToUpper().IndexOf(myBddm.ToUpper())!=-1)
						fjmx=ZzsFjmx.PB002;
					if(ZzsFjmx.PB003!=null && ZzsFjmx.PB003.FJMC.ToUpper().IndexOf(myBddm.ToUpper())!=-1)
						fjmx=ZzsFjmx.PB003;
					if(ZzsFjmx.PB004!=null && ZzsFjmx.PB004.FJMC.ToUpper().IndexOf(myBddm.ToUpper())!=-1)
						fjmx=ZzsFjmx.PB004;
					if(ZzsFjmx.PB005!=null && ZzsFjmx.PB005.FJMC.ToUpper().IndexOf(myBddm.ToUpper())!=-1)
						fjmx=ZzsFjmx.PB005;
					
				}
				// No entry matched, so a new one is created and placed in the slot named by
				// myBddm.
				if(fjmx==null)
				{
					fjmx=new TypeFjmx();
					if(myBddm=="PB001")
						ZzsFjmx.PB001=fjmx;
					else if(myBddm=="PB002")
						ZzsFjmx.PB002=fjmx;
					else if(myBddm=="PB003")
						ZzsFjmx.PB003=fjmx;
					else if(myBddm=="PB004")
						ZzsFjmx.PB004=fjmx;
					else if(myBddm=="PB005")
						ZzsFjmx.PB005=fjmx;

				}
				
				fjmx.FJMC=AttachmentType;
				fjmx.FS=""+count;
				fjmx.JE=je.ToString();
				fjmx.SE=se.ToString();
				fjmx.PATH=new string[2];
				fjmx.PATH[0]=pbFileName;
				fjmx.PATH[1]=pbCRCFileName;
				// SSNY follows the same previous-month rule that init used for the file names.
				DateTime time = curEnv.SBNY.AddMonths(-1);
				fjmx.SSNY=time.ToString("yyyyMM");
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Resets je, se and count on every call, then sums the configured attributes over all
		/// Record elements. For example, two records with JE "100.00" and "50.50" give je 150.50
		/// and count 2. A record lacking a configured attribute makes Attributes[...] null, and the
		/// InnerText access throws.
		/// </summary>
		private bool getFjxx(string dir)
		{
			bool result = false;
			je=new Decimal(0);
			se=new Decimal(0);
			count=0;
			string attributeje = attributeJe;
			string attributese = attributeSe;
			string fileName=dir + @"\"+pbFileName;
			// The file is decoded with the system default code page (Encoding.Default), not as
			// UTF-8.
			StreamReader sr=new StreamReader(fileName,System.Text.Encoding.Default);
			string s="";
			try
			{
				// The XML is taken from the text after the second line, else from the second line,
				// else from the first.
				string fline = sr.ReadLine();
				string lastLine = sr.ReadLine();
				s = sr.ReadToEnd();
				if(s==null || s=="")
					s=lastLine;
				if(s==null || s=="")
					s=fline;
			}
			finally
			{
				sr.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(s);
			
			// The path is relative to the document node, so the root element must be SCHEMA.
			foreach(XmlNode xrecord in doc.SelectNodes("SCHEMA/TAXPAYER/Records/Record"))
			{			
				if(attributeje!="")	
				{
					string strje = ((XmlNode)xrecord.Attributes[attributeje]).InnerText;
					decimal dazL = StaticLib.ToDecimal(strje);
					je+=dazL;

				}
				if(attributese!="")
				{
					string strse = ((XmlNode)xrecord.Attributes[attributese]).InnerText;
					decimal dazL = StaticLib.ToDecimal(strse);
					se+=dazL;
				}
				count++;
			}	
			result = true;
			return result;            
		}
		/// <summary>
		/// Skips only the first line before taking the XML, while getFjxx(string) and getNsrxx fall
		/// back through two lines. Totals come back as strings through the ref parameters; an empty
		/// attribute name yields "0".
		/// </summary>
		private bool getFjxx(string filename,string attributeje,string attributese,string recordPath,
			ref string strje,ref string strse,ref string strcount)
		{
			bool result = false;
			decimal jedazL = new Decimal(0);
			decimal sedazL = new Decimal(0);
			int countdazL=0;
			string fileName=filename;
			StreamReader sr=new StreamReader(fileName,System.Text.Encoding.Default);
			string s="";
			try
			{
				string fline = sr.ReadLine();
				string lastLine = sr.ReadToEnd();
				s = lastLine;
				if(s==null || s == "")
					s=fline;
			}
			finally
			{
				sr.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(s);
				
			foreach(XmlNode xrecord in doc.SelectNodes(recordPath))
			{			
				if(attributeje!="")	
				{
					strje = ((XmlNode)xrecord.Attributes[attributeje]).InnerText;
					decimal dazL = StaticLib.ToDecimal(strje);
					jedazL+=dazL;
				}
				if(attributese!="")
				{
					strse = ((XmlNode)xrecord.Attributes[attributese]).InnerText;
					decimal dazL = StaticLib.ToDecimal(strse);
					sedazL+=dazL;
				}
				countdazL++;
			}
			// During the loop the ref strings held the last record's raw value; they are replaced
			// by the totals here.
			strje ="" + jedazL;
			strse= ""+sedazL;
			strcount=""+countdazL;
			result = true;

			return result;            
		}

		/// <summary>
		/// Only the last matching record is read. When there is none, all six fields keep their
		/// default of "0".
		/// </summary>
		private bool getJdcFplyc(string filename,string attributeje,string attributese,string recordPath,
			ref TypeJdclyc fjmx008)
		{
			bool result = false;
			fjmx008.BQKJ="0";
			fjmx008.QCKC="0";
			fjmx008.BQLG="0";
			fjmx008.BQJH="0";
			fjmx008.BQYSZF="0";
			fjmx008.QMKC="0";
			StreamReader sr=new StreamReader(filename,System.Text.Encoding.Default);
			string s="";
			try
			{
				string fline = sr.ReadLine();
				string lastLine = sr.ReadToEnd();
				s = lastLine;
				if(s==null || s == "")
					s=fline;
			}
			finally
			{
				sr.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(s);
			
			XmlNodeList recordList=doc.SelectNodes(recordPath);
			if( recordList != null && recordList.Count>0)
			{
				XmlNode xrecord = recordList.Item(recordList.Count-1);
                fjmx008.BQKJ = StaticLib.ToDecimal(((XmlNode)xrecord.Attributes["BQKJS"]).InnerText).ToString();
                fjmx008.QCKC = StaticLib.ToDecimal(((XmlNode)xrecord.Attributes["QCKCS"]).InnerText).ToString();
				fjmx008.BQLG=StaticLib.ToDecimal(((XmlNode)xrecord.Attributes["BQLGS"]).InnerText).ToString();
				fjmx008.BQJH=StaticLib.ToDecimal(((XmlNode)xrecord.Attributes["BQJHS"]).InnerText).ToString();
				fjmx008.BQYSZF=StaticLib.ToDecimal(((XmlNode)xrecord.Attributes["BQZFS"]).InnerText).ToString();
				fjmx008.QMKC=StaticLib.ToDecimal(((XmlNode)xrecord.Attributes["QMKCS"]).InnerText).ToString();
			}
			result = true;
			return result;            
		}

		/// <summary>
		/// Sums DJ into JE, and JE1 to JE3 into the same-named fields, over every record matched by
		/// recordPath.
		/// </summary>
		private bool getJdcFpCgl(string filename,string attributeje,string attributese,string recordPath,
			ref TypeJdccgl fjmx009)
		{
			bool result = false;
			decimal jedazL = new Decimal(0);
			decimal de1=new Decimal(0);
			decimal de2=new Decimal(0);
			decimal de3=new Decimal(0);
			int countdazL=0;
			StreamReader sr=new StreamReader(filename,System.Text.Encoding.Default);
			string s="";
			try
			{
				string fline = sr.ReadLine();
				string lastLine = sr.ReadToEnd();
				s = lastLine;
				if(s==null || s == "")
					s=fline;
			}
			finally
			{
				sr.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(s);
			
			foreach(XmlNode xrecord in doc.SelectNodes(recordPath))
			{			
				string strje = ((XmlNode)xrecord.Attributes["DJ"]).InnerText;
				decimal dazL = StaticLib.ToDecimal(strje);
				jedazL+=dazL;

				strje = ((XmlNode)xrecord.Attributes["JE1"]).InnerText;
				dazL = StaticLib.ToDecimal(strje);
				de1+=dazL;

				strje = ((XmlNode)xrecord.Attributes["JE2"]).InnerText;
				dazL = StaticLib.ToDecimal(strje);
				de2+=dazL;
				
				strje = ((XmlNode)xrecord.Attributes["JE3"]).InnerText;
				dazL = StaticLib.ToDecimal(strje);
				de3+=dazL;

				countdazL++;
			}	
			fjmx009.JE=""+jedazL;
			fjmx009.JE1=""+de1;
			fjmx009.JE2=""+de2;
			fjmx009.JE3=""+de3;
			result = true;
			return result;            
		}

		private void txtFileDir_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Discards every keystroke, so the path can change only through init or the browse
			// dialog.
			e.Handled = true;
		}

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {   
                // Starts the external checker program; any failure, such as a missing exe, shows
                // error 00215.
                System.Diagnostics.Process p=System.Diagnostics.Process.Start(@"c:\SJJC\SJJC.exe");

            }
            catch
            {
                Bravotix.Qyd.Util.ErrorMessageBox.Show("00215","采集软件申报文件检查程序不存在");
            }
        }
		/// <summary>
		/// 取得并校验文件附件中的纳税人识别号是否与本企业一致
		/// </summary>
		/// <returns></returns>
		private bool getNsrxx(string dir)
		{
			// Compares SWSBH on each SCHEMA/TAXPAYER element with NsrBasicInfor.Nsrsbh and stops
			// at the first mismatch with a message. A file with no TAXPAYER element passes.
			bool result = false;
			string attributeName = "SWSBH";
			string fileName = dir + @"\"+pbFileName;
			StreamReader sr=new StreamReader(fileName,System.Text.Encoding.Default);
			string s="";
			try
			{
				// Takes the text after the second line, else the second line, else the first, as
				// getFjxx(string) does.
				string fline = sr.ReadLine();
				string secondLine = sr.ReadLine();
				string lastLine = sr.ReadToEnd();
				s = lastLine;
				if(s==null || s=="")
					s=secondLine;
				if(s==null || s=="")
					s=fline;
			}
			finally
			{
				sr.Close();
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;

			doc.LoadXml(s);	
			foreach(XmlNode nsr in doc.SelectNodes("SCHEMA/TAXPAYER"))
				if(attributeName!="")
				{
					string nsrsbh = ((XmlNode)nsr.Attributes[attributeName]).InnerText;
					if(nsrBasic.Nsrsbh !=nsrsbh)
					{
						StaticLib.ErrMsg("没有该纳税人数据!");
						return result;
					}
				}
			result = true;
			return result;
		}
		/// <summary>
		/// 拷贝数据文件
		/// </summary>
		/// <param name="sourcefilepath"></param>
		/// <param name="destfolder"></param>
		/// <returns></returns>
		private string copyFile(string sourcefilepath,string destfolder)
		{
			// Copies the file into destfolder under the same name, overwriting any existing copy.
			// Returns the new path, or "" when the source does not exist.
			if ( File.Exists(sourcefilepath ))
			{
				//合成源文件完整路径字符串
				FileInfo oldfile = new FileInfo(sourcefilepath);
				//合成目标文件完整路径字符串
				string destpath ="";
				destpath = Path.Combine(destfolder,oldfile.Name);
				//执行文件拷贝操作 
				oldfile.CopyTo(destpath,true);
				return destpath;
			}
			else
				return "";
		}
		#endregion

		
	}
}
