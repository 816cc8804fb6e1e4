/*
 * A dialog that points the user at a folder of exported invoice-list XML files for one filing
 * period, checks that the expected files exist, totals figures from them into VatAttachments, and
 * copies the files into the environment's send folder. Load shows the period and calls init, which
 * picks the attachment code, file names and label texts from AttachmentType, AttachmentPeriod and
 * the taxpayer number. The OK button runs checkDir, then either the three-file PB007 route or the
 * readFj route, which share the file-name fields, myBddm and the je/se/count totals. Environment,
 * NsrBasicInfor, AttachmentType and AttachmentPeriod have to be set before the form is shown,
 * because Load and init read them at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor.Zzs2;
using Bravotix.Qyd.Data.Zenmetor;
using CarInvoiceStubList = Bravotix.Qyd.Data.Zenmetor.Zzs2.SmallScaleVatVehicleCostForm;
using AttachmentDetail = Bravotix.Qyd.Data.Zenmetor.Zzs2.SmallScaleVatAttachment;

namespace App.Tax.Attachments
{
	/// <summary>
	/// AttachmentPathForm 的摘要说明。
	/// </summary>
	public class AttachmentPathForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Root folder for every code except PB007; init appends the period, so period "200406"
		/// gives C:\DKZK\数据上报\200406. It is static, so one value is shared by all instances.
		/// </summary>
		public static string UploadFilePath="C:\\DKZK\\数据上报";
        /// <summary>
        /// Root folder used only when AttachmentType contains PB007; the trailing backslash does no
        /// harm because Path.Combine joins the parts.
        /// </summary>
        public static string UploadFilePath007 = "C:\\Program Files\\hkjdc\\";
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnBrowser;
		private System.Windows.Forms.Label labelFjbt;
		private System.Windows.Forms.Label labelBsyf;
		private System.Windows.Forms.TextBox txtFileDir;

		/// <summary>
		/// Matched case-insensitively by substring in init, so any text containing "PB005" or
		/// "PB007" selects that branch; readFj also stores it as the attachment name (FJMC).
		/// </summary>
		public string AttachmentType;
		/// <summary>
		/// Must be exactly yyyyMM, because init and GetFjInfoOfPb007 parse it with ParseExact, and
		/// any other shape throws FormatException during Load.
		/// </summary>
		public string AttachmentPeriod;
		/// <summary>
		/// Receives the results: PB005 from readFj, and PB007, PB008 and PB009 from
		/// GetFjInfoOfPb007.
		/// </summary>
		public TypeFj VatAttachments;
		private NsrEnvironment curEnv;
		private NsrBasicInfor nsrBasic;
		/// <summary>
		/// Data (_JK) and check (_CRC) file names that init builds from a prefix, the period and
		/// the taxpayer number.
		/// </summary>
		private string pbFileName;
		private string pbCRCFileName;
		private string pb007FileName;
		private string pb007CRCFileName;
		private string pb008FileName;
		private string pb008CRCFileName;
		private string pb009FileName;
		private string pb009CRCFileName;
		/// <summary>
		/// Stays PB001 unless init matches PB005 or PB007; it chooses the branch in checkDir and
		/// btnOk_Click and the wildcard that btnOk_Click deletes by.
		/// </summary>
		private string myBddm="PB001";
		/// <summary>
		/// Running totals that the folder-based getFjxx overload resets and fills and readFj then
		/// copies into the attachment.
		/// </summary>
		private decimal je;
		private decimal se;
		private int count;
		/// <summary>
		/// Names of the XML attributes to sum per record; an empty name means that total is skipped
		/// and stays 0.
		/// </summary>
		private string attributeJe;
		private string attributeSe;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label labelCRC;
		private System.Windows.Forms.Label labelCGL;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnImport;
        private Label labelOhter;
        private Label labelJccx;
		private System.ComponentModel.Container components = null;

		public AttachmentPathForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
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
            this.labelJccx = new System.Windows.Forms.Label();
            this.labelCRC = new System.Windows.Forms.Label();
            this.labelCGL = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.labelOhter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFjbt
            // 
            this.labelFjbt.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelFjbt.Location = new System.Drawing.Point(3, 16);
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
            this.label4.Location = new System.Drawing.Point(10, 260);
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
            this.txtFileDir.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFileDir.Location = new System.Drawing.Point(66, 258);
            this.txtFileDir.Name = "txtFileDir";
            this.txtFileDir.ReadOnly = true;
            this.txtFileDir.Size = new System.Drawing.Size(384, 18);
            this.txtFileDir.TabIndex = 3;
            this.txtFileDir.Text = "";
            this.txtFileDir.WordWrap = false;
            this.txtFileDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileDir_KeyPress);
            // 
            // btnBrowser
            // 
            this.btnBrowser.Location = new System.Drawing.Point(454, 256);
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.Size = new System.Drawing.Size(40, 24);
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
            // labelJccx
            // 
            this.labelJccx.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelJccx.Location = new System.Drawing.Point(22, 183);
            this.labelJccx.Name = "labelJccx";
            this.labelJccx.Size = new System.Drawing.Size(461, 28);
            this.labelJccx.TabIndex = 34;
            this.labelJccx.Text = "    添加该数据文件前请确认已使用“采集软件申报文件检查程序”检查了数据并已通过" +
                "检查。请在检查通过后再添加该数据文件。";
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
            this.btnClose.Location = new System.Drawing.Point(288, 312);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 24);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "取消(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(128, 312);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(56, 24);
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
            // AttachmentPathForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(494, 353);
            this.Controls.Add(this.labelOhter);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.labelJccx);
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
            this.Name = "AttachmentPathForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择附件所在路径";
            this.Load += new System.EventHandler(this.AttachmentPathForm_Load);
            this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// Load reads SBNY from it, and btnOk_Click and GetFjInfoOfPb007 read ToSendDirectory from
		/// it.
		/// </summary>
		[Description("环境参数")]
		public NsrEnvironment Environment
		{
			get
			{
				return this.curEnv;
			}
			set
			{
				this.curEnv=value;
			}
		}

		/// <summary>
		/// Its Nsrsbh goes into every file name and is compared against the SWSBH attribute in
		/// getNsrxx.
		/// </summary>
		[Description("纳税人信息")]
		public NsrBasicInfor NsrBasicInfor
		{
			get
			{
				return this.nsrBasic;
			}
			set
			{
				this.nsrBasic=value;
			}
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}

		/// <summary>
		/// init runs here rather than in the constructor because the properties are only assigned
		/// after construction.
		/// </summary>
		private void AttachmentPathForm_Load(object sender, System.EventArgs e)
		{
			labelBsyf.Text=curEnv.SBNY.ToString("yyyy年MM月");
			init(AttachmentType);		
		}

		/// <summary>
		/// The two ifs are independent; if a type contained both codes, the PB007 block runs last
		/// and its file names and code win.
		/// </summary>
		private void init(string fjlx)
		{
            labelOhter.Visible = false; ;
            labelJccx.Visible = true;
            // For example, "200406" parses to June 2004, and the default folder ends in \200406.
            DateTime dt = DateTime.ParseExact(AttachmentPeriod, "yyyyMM", null);
            if (fjlx.ToUpper().IndexOf("PB007") != -1)
                txtFileDir.Text = Path.Combine(AttachmentPathForm.UploadFilePath007, dt.ToString("yyyyMM"));
            else
                txtFileDir.Text = Path.Combine(AttachmentPathForm.UploadFilePath, dt.ToString("yyyyMM"));
			txtFileDir.BackColor=Color.White;
			if(fjlx.ToUpper().IndexOf("PB005")!=-1)
			{
				attributeJe="FPJE";
				attributeSe="";
				// For example, period 200406 gives FJWZFPCGL200406_<Nsrsbh>_JK.XML and the
				// matching _CRC.XML.
				pbFileName="FJWZFPCGL"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				pbCRCFileName="FJWZFPCGL"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				labelFjbt.Text="PB005 废旧物资发票开具清单 ";
				richTextBox1.Text="    废旧物资回收经营单位在申报时需同时发送由“通用税务数据采集软件”生成的《废旧物资发票开具清单》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下两个文件：";
				labelCGL.Text=pbFileName;
				labelCRC.Text=pbCRCFileName;
				myBddm="PB005";
			}
			if(fjlx.ToUpper().IndexOf("PB007")!=-1)
			{
				attributeJe="KPJE";
				attributeSe="";
				pbFileName="JDCFPQD"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				pb008FileName="JDCFPLYC"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				pb009FileName="JDCFPCGL"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_JK.XML";
				pbCRCFileName="JDCFPQD"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				pb008CRCFileName="JDCFPLYC"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				pb009CRCFileName="JDCFPCGL"+dt.ToString("yyyyMM")+"_"+nsrBasic.Nsrsbh+"_CRC.XML";
				labelFjbt.Text="PB007 机动车销售发票 ";
				richTextBox1.Text="    增值税申报中机动车辆生产、经销、进口企业需同时发送《机动车辆销售统一发票清单》、《统一发票存根联清单》、《机动车销售统一发票领用存月报表》数据文件。请按[浏览]找到要发送的文件路径，该路径下需存在如下列文件：";
                labelCGL.Text = pbFileName;
                // For PB007 the three labels show the three data files, so labelCRC holds the
                // PB009 name instead of a CRC file name.
                labelCRC.Text = pb009FileName;
                labelOhter.Text = pb008FileName;
                labelOhter.Visible = true;
                labelJccx.Visible = false;
				myBddm="PB007";
			}
		}

		/// <summary>
		/// A chosen folder replaces the path only if checkDir finds every required file; otherwise
		/// the old path stays and the missing file is reported.
		/// </summary>
		private void btnBrowser_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlg=new FolderBrowserDialog();
			dlg.ShowNewFolderButton=false;
			dlg.SelectedPath=txtFileDir.Text;
			dlg.Description="请选择 " + labelFjbt.Text + "所在的文件夹";
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				string newDir=dlg.SelectedPath;
				if(checkDir(newDir))
				{
					txtFileDir.Text=newDir;
				}
			}
		}

		/// <summary>
		/// Stops at the first missing file and names it. PB007 needs its three data files; every
		/// other code needs the CRC file, then the data file. Paths are joined with a literal
		/// backslash.
		/// </summary>
		private bool checkDir(string dir)
		{
			bool ret=false;
			if(myBddm =="PB007")
			{
				if(!File.Exists(dir+"\\"+pbFileName))
				{
					StaticLib.PromptMsg( "该路径下没有文件" + pbFileName );
					ret=false;
					return ret;
				}
				if(!File.Exists(dir+"\\"+pb008FileName))
				{
					StaticLib.PromptMsg( "该路径下没有文件" + pb008FileName );
					ret=false;
					return ret;
				}
				if(!File.Exists(dir+"\\"+pb009FileName))
				{
					StaticLib.PromptMsg( "该路径下没有文件" + pb009FileName );
					ret=false;
					return ret;
				}

			}
			else
			{
				if(!File.Exists(dir+"\\"+pbCRCFileName))
				{
					StaticLib.PromptMsg( "该路径下没有文件" + pbCRCFileName );
					ret=false;
					return ret;
				}
				if(!File.Exists(dir+"\\"+pbFileName))
				{
					StaticLib.PromptMsg( "该路径下没有文件" + pbFileName );
					ret=false;
					return ret;
				}

			}
			ret=true;
			return ret;
		}

		/// <summary>
		/// Maps the attachment code to a file-name wildcard; for example PB005 becomes FJWZFPCGL*,
		/// which matches both its _JK and _CRC files.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			string copyFileFrom="";
			string copyFileTo="";
			string curSbsjBddm="";
			switch(myBddm)
			{
				case "PB001":
					curSbsjBddm="DKZZSZYFPDKL*";
					break;
				case "PB002":
					curSbsjBddm="YSFPDKL*";
					break;
				case "PB003":
					curSbsjBddm="FJWZFPDKL*";
					break;
				case "PB004":
					curSbsjBddm="HGWSPZ*";
					break;
				case "PB005":
					curSbsjBddm="FJWZFPCGL*";
					break;
                case "PB007":
                    curSbsjBddm = "JDCFP*";
                    break;
			}

			if(txtFileDir.Text==null )StaticLib.PromptMsg( "该路径" + txtFileDir.Text + "不存在");
			else
			{
				if(checkDir(txtFileDir.Text))
				{
                    // The PB007 route sets DialogResult and copies files itself, so its return
                    // value is not needed here.
                    if (myBddm == "PB007")
                        GetFjInfoOfPb007();
					else if(readFj(txtFileDir.Text))
					{
						// DialogResult is set before the copy, so the form reports OK even if a
						// later delete or copy throws.
						DialogResult=DialogResult.OK;
						copyFileFrom=txtFileDir.Text+"\\"+pbCRCFileName;
						copyFileTo=txtFileDir.Text+"\\"+pbFileName;
						// Any files in the send folder that match the wildcard are deleted first,
						// so only the pair about to be copied keeps that prefix.
						string[] files=Directory.GetFiles(this.curEnv.ToSendDirectory,curSbsjBddm);
						foreach (string file in files)
						{
							File.Delete(file);
						}
						copyFile(copyFileFrom,this.curEnv.ToSendDirectory);
						copyFile(copyFileTo,this.curEnv.ToSendDirectory);
					}
				}
			}
		}

        /// <summary>
        /// Checks the taxpayer, then reads PB007, PB008 and PB009 in that order. Each result is
        /// stored in VatAttachments as soon as it is read, so an exception in a later stage leaves
        /// the earlier ones stored. Only the three data files are copied, and nothing is deleted
        /// first.
        /// </summary>
        private bool GetFjInfoOfPb007()
        {
            bool ret = false;
            if (!getNsrxx(txtFileDir.Text))
                return ret;

            DateTime dt = DateTime.ParseExact(AttachmentPeriod, "yyyyMM", null);
            AttachmentDetail pb007 = new AttachmentDetail();
            // PB007 and PB009 use the lower-case element "record", while other reads use "Record";
            // XPath matching is case-sensitive. Passing an empty tax attribute makes SE "0".
            ret = getFjxx(txtFileDir.Text + "\\" + pbFileName, "KPJE", "", "SCHEMA/TAXPAYER/Records/record", ref pb007.JE, ref pb007.SE, ref pb007.FS);
            if (!ret)
                return ret;
            pb007.FJMC = "PB007机动车辆销售统一发票清单";
            pb007.PATH = new string[1];
            pb007.PATH[0] = pbFileName;
            // The period comes from AttachmentPeriod here, whereas readFj uses the month before
            // SBNY.
            pb007.SSNY = dt.ToString("yyyyMM");

            this.VatAttachments.PB007 = pb007;

            TypeJdclyc pb008 = new TypeJdclyc();
            ret = getJdcFplyc(txtFileDir.Text + "\\" + pb008FileName, "", "", "SCHEMA/TAXPAYER/Records/Record", ref pb008);
            if (!ret)
                return ret;
            pb008.FJMC = "PB008机动车销售统一发票了领用存月报表";
            pb008.PATH = new string[1];
            pb008.PATH[0] = pb008FileName;
            pb008.SSNY = dt.ToString("yyyyMM");
            this.VatAttachments.PB008 = pb008;

            CarInvoiceStubList pb009 = new CarInvoiceStubList();
            ret = getJdcFpCgl(txtFileDir.Text + "\\" + pb009FileName, "KPJE", "", "SCHEMA/TAXPAYER/Records/record", ref pb009);
            if (!ret)
                return ret;
            pb009.FJMC = "PB009机动车销售存根联清单";
            pb009.PATH = new string[1];
            pb009.PATH[0] = pb009FileName;
            pb009.SSNY = dt.ToString("yyyyMM");
            this.VatAttachments.PB009 = pb009;
            this.DialogResult = DialogResult.OK;
            copyFile(txtFileDir.Text + "\\" + pbFileName, curEnv.ToSendDirectory);
            copyFile(txtFileDir.Text + "\\" + pb008FileName, curEnv.ToSendDirectory);
            copyFile(txtFileDir.Text + "\\" + pb009FileName, curEnv.ToSendDirectory);
            return ret;
        }

		/// <summary>
		/// Reuses the existing PB005 entry only when its FJMC contains the current code; otherwise
		/// it builds a new one. The new one goes into VatAttachments only when the code is PB005,
		/// and is otherwise filled but not attached.
		/// </summary>
		private bool readFj(string dir)
		{
			bool ret=false;

			if(!getNsrxx(dir))
				return ret;

			if(getFjxx(dir))
			{
				// 向报文传递附加信息
				AttachmentDetail pb005=null;
				if(this.VatAttachments!=null&&this.VatAttachments.PB005!=null)
					if(this.VatAttachments.PB005.FJMC.ToUpper().IndexOf(myBddm.ToUpper())!=-1)
						pb005=this.VatAttachments.PB005;
				if(pb005==null)
				{
					pb005=new AttachmentDetail();
					if(myBddm=="PB005")
						this.VatAttachments.PB005=pb005;
				}
				pb005.FJMC=this.AttachmentType;
				pb005.FS=""+count;
				pb005.JE=je.ToString();
				pb005.SE=se.ToString();
				pb005.PATH=new string[2];
				pb005.PATH[0]=pbFileName;
				pb005.PATH[1]=pbCRCFileName;
				// For example, SBNY in July 2004 gives SSNY "200406".
				DateTime dt=this.curEnv.SBNY.AddMonths(-1);
				pb005.SSNY=dt.ToString("yyyyMM");
				ret=true;
			}
			return ret;
		}

		/// <summary>
		/// Sums the configured attributes over every SCHEMA/TAXPAYER/Records/Record node. A record
		/// without a configured attribute throws, because the attribute indexer returns null and
		/// InnerText is then read from it.
		/// </summary>
		private bool getFjxx(string dir)
		{
			bool ret=false;
			je=0;
			se=0;
			count=0;
			string attribute_je=attributeJe;
			string attribute_se=attributeSe;
			string fileName=dir+"\\"+pbFileName;
			
			StreamReader sr=new StreamReader(fileName, System.Text.Encoding.Default);
			string st;
			try
			{
				// The first two lines are normally skipped and the remainder parsed as XML. If
				// nothing follows them, the second line is parsed, and if that is empty too, the
				// first line is parsed.
				string st1=sr.ReadLine();
				string st2=sr.ReadLine();
				st=sr.ReadToEnd();
				if((st==null||st=="")&&st2!=null)
					st=st2;
				if((st==null||st=="")&&st1!=null)
					st=st1;
			}
			finally
			{
				sr.Close();
			}
            // With a null resolver, LoadXml does not fetch external DTDs or entities.
            XmlDocument dom = new XmlDocument();
            dom.XmlResolver = null;
			dom.LoadXml(st);
			foreach(XmlNode xnRecord in dom.SelectNodes("SCHEMA/TAXPAYER/Records/Record"))
			{
				if(attribute_je!="")
				{
					string stje=xnRecord.Attributes[attribute_je].InnerText;
					decimal je1=StaticLib.ToDecimal(stje);
					je+=je1;
				}

				if(attribute_se!="")
				{
					string stse=xnRecord.Attributes[attribute_se].InnerText;
					decimal se1=StaticLib.ToDecimal(stse);
					se+=se1;
				}
				count++;
			}
			ret=true;
			return ret;
		}

		/// <summary>
		/// Skips one line rather than two, and falls back to it if nothing follows. Totals come
		/// back as strings through the ref arguments; two matching records give strcount "2", and
		/// an empty attributese gives strse "0".
		/// </summary>
		private bool getFjxx(string filename,string attributeje,string attributese,string recordPath,ref string strje,ref string strse,ref string strcount)
		{
			bool ret=false;
			decimal je=0;
			decimal se=0;
			int count=0;
			
			StreamReader sr=new StreamReader(filename, System.Text.Encoding.Default);
			string st1=sr.ReadLine();
			string st;
			try
			{
				st=sr.ReadToEnd();
                if ((st == null) || (st == ""))
                    st = st1;
			}
			finally
			{
				sr.Close();
			}
            XmlDocument dom = new XmlDocument();
            dom.XmlResolver = null;
			dom.LoadXml(st);
			foreach(XmlNode xnRecord in dom.SelectNodes(recordPath))
			{
				if(attributeje!="")
				{
					string stje=xnRecord.Attributes[attributeje].InnerText;
					decimal je1=StaticLib.ToDecimal(stje);
					je+=je1;
				}

				if(attributese!="")
				{
					string stse=xnRecord.Attributes[attributese].InnerText;
					decimal se1=StaticLib.ToDecimal(stse);
					se+=se1;
				}
				count++;
			}
			strje=""+je;
			strse=""+se;
			strcount=""+count;
			ret=true;
			return ret;
		}

		/// <summary>
		/// Every count starts as "0", so a file with no matching records still yields zeros instead
		/// of empty fields.
		/// </summary>
		private bool getJdcFplyc(string filename,string attributeje,string attributese,string recordPath,ref TypeJdclyc fjmx008)
		{
			bool ret=false;
            fjmx008.BQKJ = "0";
            fjmx008.QCKC = "0";
            fjmx008.BQLG = "0";
            fjmx008.BQJH = "0";
            fjmx008.BQYSZF = "0";
            fjmx008.QMKC = "0";
			StreamReader sr=new StreamReader(filename, System.Text.Encoding.Default);
			string st1 = sr.ReadLine();
			string st;
			try
			{
				st=sr.ReadToEnd();
                if ((st == null) || (st == ""))
                    st = st1;
			}
			finally
			{
				sr.Close();
			}
            XmlDocument dom = new XmlDocument();
            dom.XmlResolver = null;
			dom.LoadXml(st);
            XmlNodeList xnl = dom.SelectNodes(recordPath);
            if (xnl != null && xnl.Count > 0)
            {

                // Only the last matching record is read; earlier records do not affect the counts.
                XmlNode xn = xnl.Item(xnl.Count - 1);
                {
                    // 开具的机动车销售统一发票份数合计(30#)
                    fjmx008.BQKJ = StaticLib.ToDecimal(xn.Attributes["BQKJS"].InnerText).ToString();
                    // 期初库存的机动车销售统一发票份数(29#)
                    fjmx008.QCKC = StaticLib.ToDecimal(xn.Attributes["QCKCS"].InnerText).ToString();
                    // 领购的机动车销售统一发票份数(31#1)
                    fjmx008.BQLG = StaticLib.ToDecimal(xn.Attributes["BQLGS"].InnerText).ToString();
                    // 缴销的机动车销售统一发票份数(31#2)
                    fjmx008.BQJH = StaticLib.ToDecimal(xn.Attributes["BQJHS"].InnerText).ToString();
                    // 作废的机动车销售统一发票份数(31#2)
                    fjmx008.BQYSZF = StaticLib.ToDecimal(xn.Attributes["BQZFS"].InnerText).ToString();
                    // 期末库存的机动车销售统一发票份数(31#3)
                    fjmx008.QMKC = StaticLib.ToDecimal(xn.Attributes["QMKCS"].InnerText).ToString();
                }
            }
			ret=true;
			return ret;
		}

		/// <summary>
		/// Sums DJ into JE and JE1 to JE3 into fields of the same names across all records; all
		/// four attributes must be present on every record.
		/// </summary>
		private bool getJdcFpCgl(string filename,string attributeje,string attributese,string recordPath,ref CarInvoiceStubList fjmx009)
		{
			bool ret=false;
            decimal je = 0;
            decimal se1 = 0;
            decimal se2 = 0;
            decimal se3 = 0;
			int count=0;
			
			StreamReader sr=new StreamReader(filename, System.Text.Encoding.Default);
			string st1 = sr.ReadLine();
			string st;
			try
			{
				st=sr.ReadToEnd();
                if ((st == null) || (st == ""))
                    st = st1;
			}
			finally
			{
				sr.Close();
			}
            XmlDocument dom = new XmlDocument();
            dom.XmlResolver = null;
			dom.LoadXml(st);
			foreach(XmlNode xnRecord in dom.SelectNodes(recordPath))
			{
				string value = xnRecord.Attributes["DJ"].InnerText;
					decimal je1=StaticLib.ToDecimal(value);
					je+=je1;

                    value = xnRecord.Attributes["JE1"].InnerText;
                    decimal se_1 = StaticLib.ToDecimal(value);
                    se1 += se_1;

                    value = xnRecord.Attributes["JE2"].InnerText;
                    decimal se_2 = StaticLib.ToDecimal(value);
                    se2 += se_2;

                    value = xnRecord.Attributes["JE3"].InnerText;
                    decimal se_3 = StaticLib.ToDecimal(value);
                    se3 += se_3;			
			    
                    count++;
			}
            fjmx009.JE = "" + je;
            fjmx009.JE1 = "" + se1;
            fjmx009.JE2 = "" + se2;
            fjmx009.JE3 = "" + se3;	
			ret=true;
			return ret;
		}

		/// <summary>
		/// Swallowing every key keeps the path limited to what init or the folder dialog set.
		/// </summary>
		private void txtFileDir_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true;
		}

		/// <summary>
		/// Starts the checker program at a fixed path and shows error 00215 if it cannot be
		/// started.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("c:\\SJJC\\SJJC.exe");
			}
			catch
			{
                ErrorMessageBox.Show("00215", "采集软件申报文件检查程序不存在");
			}
		}

		/// <summary>
		/// Compares the SWSBH attribute of each SCHEMA/TAXPAYER node with the current taxpayer
		/// number and stops with an error at the first mismatch. A file with no TAXPAYER node
		/// passes.
		/// </summary>
		private bool getNsrxx(string dir)
		{
			bool ret=false;
			string Field="SWSBH";
			//纳税申报表
			string fileName=dir+"\\"+pbFileName;

			StreamReader sr=new StreamReader(fileName, System.Text.Encoding.Default);
			string st1,st2,st;
			try
			{
				st1=sr.ReadLine();
				st2=sr.ReadLine();
				st=sr.ReadToEnd();
				if((st==null||st=="")&&st2!=null)
					st=st2;
				if((st==null||st=="")&&st1!=null)
					st=st1;
			}
			finally
			{
				sr.Close();
			}
            XmlDocument dom = new XmlDocument();
            dom.XmlResolver = null;
			dom.LoadXml(st);

			foreach(XmlNode xnRoot in dom.SelectNodes("SCHEMA/TAXPAYER"))
			{
				if(Field!="")
				{
					string nsrsbh=xnRoot.Attributes[Field].InnerText;
					if(nsrBasic.Nsrsbh!=nsrsbh){
						StaticLib.ErrMsg("没有该纳税人数据!");
						return ret;
					}
				}
			}
			ret=true;
			return ret;

		}
			
			/// <summary>
			/// Overwrites any file of the same name in the destination and returns the new path, or
			/// "" when the source does not exist.
			/// </summary>
			private string copyFile(string sourcefilepath,string destfolder)
		{
			if(File.Exists(sourcefilepath))
			{
				FileInfo file=new FileInfo(sourcefilepath);
				string destfile=Path.Combine(destfolder,file.Name);
				file.CopyTo(destfile,true);
				return destfile;
			}
			else
				return "";
		}
	}
}
