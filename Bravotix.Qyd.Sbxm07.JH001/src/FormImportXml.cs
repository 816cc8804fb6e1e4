/*
 * Shows a dialog for choosing the folder that holds the customs duty-payment voucher deduction
 * list data files for the reporting month. Load fills in the month, a default folder and the
 * expected file names, all derived from Environment. Both Browse and OK run checkDir, which scans
 * the folder for an interface file and stores the matched name in fileName. OK then joins the
 * folder and that name into filePath and closes the dialog with OK. Environment is shared by Load
 * and checkDir, so it must be assigned before the form is shown.
 */
namespace Bravotix.Qyd.Sbxm07.JH001
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;

	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.Utils;

	using Bravotix.Qyd;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Data;

	/// <summary>
	///	选择要导入的海关完税凭证抵扣清单数据文件所在路径
	/// </summary>
	public class FormImportXml : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelOhter;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Label labelTsjc;
		private System.Windows.Forms.Label labelCRC;
		private System.Windows.Forms.Label labelCGL;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Button btnBrowser;
		private System.Windows.Forms.TextBox txtFileDir;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelBsyf;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelFjbt;
		/// <summary>
		/// Backing field for Environment, which supplies the reporting month (SBNY) and Dzbszhh
		/// used in every file name here.
		/// </summary>
		private NsrEnvironment curEnv;
		private NsrBasicInfor nsrBasic;

		/// <summary>
		/// Starts as the expected interface file name from Load; checkDir replaces it with the
		/// matched file's name. btnImport reads it to build filePath.
		/// </summary>
		private string	fileName;
		/// <summary>
		/// Stays empty unless the dialog closes with OK.
		/// </summary>
		public string filePath = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public FormImportXml()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelOhter = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.labelTsjc = new System.Windows.Forms.Label();
			this.labelCRC = new System.Windows.Forms.Label();
			this.labelCGL = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.btnBrowser = new System.Windows.Forms.Button();
			this.txtFileDir = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.labelBsyf = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelFjbt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelOhter
			// 
			this.labelOhter.BackColor = System.Drawing.SystemColors.Control;
			this.labelOhter.Location = new System.Drawing.Point(136, 156);
			this.labelOhter.Name = "labelOhter";
			this.labelOhter.Size = new System.Drawing.Size(352, 16);
			this.labelOhter.TabIndex = 52;
			this.labelOhter.Text = "label4";
			this.labelOhter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(408, 308);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 51;
			this.btnClose.Text = "取消(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(320, 308);
			this.btnImport.Name = "btnImport";
			this.btnImport.TabIndex = 50;
			this.btnImport.Text = "确定(&Y)";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// labelTsjc
			// 
			this.labelTsjc.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelTsjc.Location = new System.Drawing.Point(24, 180);
			this.labelTsjc.Name = "labelTsjc";
			this.labelTsjc.Size = new System.Drawing.Size(461, 28);
			this.labelTsjc.TabIndex = 49;
			this.labelTsjc.Text = "    添加该数据文件前请确认已使用“采集软件申报文件检查程序”检查了数据并已通过检查。请在检查通过后再添加该数据文件。";
			// 
			// labelCRC
			// 
			this.labelCRC.BackColor = System.Drawing.SystemColors.Control;
			this.labelCRC.Location = new System.Drawing.Point(136, 140);
			this.labelCRC.Name = "labelCRC";
			this.labelCRC.Size = new System.Drawing.Size(352, 16);
			this.labelCRC.TabIndex = 48;
			this.labelCRC.Text = "label4";
			this.labelCRC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCGL
			// 
			this.labelCGL.BackColor = System.Drawing.SystemColors.Control;
			this.labelCGL.Location = new System.Drawing.Point(136, 124);
			this.labelCGL.Name = "labelCGL";
			this.labelCGL.Size = new System.Drawing.Size(352, 16);
			this.labelCGL.TabIndex = 47;
			this.labelCGL.Text = "label3";
			this.labelCGL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.richTextBox1.Location = new System.Drawing.Point(8, 44);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(472, 48);
			this.richTextBox1.TabIndex = 46;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "    海关完税凭证在申报时需同时发送由“通用税务数据采集软件（一般纳税人版）”生成的《海关完税凭证抵扣清单》数据文件。请输入要发送的文件路径或按[浏览]找到该路径，该路径下需存在如下两个文件：";
			// 
			// btnBrowser
			// 
			this.btnBrowser.Location = new System.Drawing.Point(432, 260);
			this.btnBrowser.Name = "btnBrowser";
			this.btnBrowser.TabIndex = 45;
			this.btnBrowser.Text = "浏览";
			this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
			// 
			// txtFileDir
			// 
			this.txtFileDir.AutoSize = false;
			this.txtFileDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFileDir.Enabled = false;
			this.txtFileDir.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFileDir.Location = new System.Drawing.Point(64, 260);
			this.txtFileDir.Name = "txtFileDir";
			this.txtFileDir.ReadOnly = true;
			this.txtFileDir.Size = new System.Drawing.Size(358, 23);
			this.txtFileDir.TabIndex = 43;
			this.txtFileDir.Text = "";
			this.txtFileDir.WordWrap = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 260);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 44;
			this.label4.Text = "文件路径";
			// 
			// labelBsyf
			// 
			this.labelBsyf.Font = new System.Drawing.Font("宋体", 9F);
			this.labelBsyf.ForeColor = System.Drawing.Color.Blue;
			this.labelBsyf.Location = new System.Drawing.Point(392, 12);
			this.labelBsyf.Name = "labelBsyf";
			this.labelBsyf.Size = new System.Drawing.Size(104, 24);
			this.labelBsyf.TabIndex = 42;
			this.labelBsyf.Text = "2004年6月";
			this.labelBsyf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 9F);
			this.label2.Location = new System.Drawing.Point(296, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 41;
			this.label2.Text = "报送月份：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelFjbt
			// 
			this.labelFjbt.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelFjbt.Location = new System.Drawing.Point(8, 12);
			this.labelFjbt.Name = "labelFjbt";
			this.labelFjbt.Size = new System.Drawing.Size(272, 24);
			this.labelFjbt.TabIndex = 40;
			this.labelFjbt.Text = "JH001 海关完税凭证抵扣清单 ";
			// 
			// FormImportXml
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(528, 358);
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
			this.Name = "FormImportXml";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择文件所在路径";
			this.Load += new System.EventHandler(this.FormImportXml_Load);
			this.ResumeLayout(false);

		}
		#endregion

	//添加数据文件
		#region 初始化，浏览，选择导入
		private void FormImportXml_Load(object sender, System.EventArgs e)
		{
			// Environment must be set before the form loads, or this throws.
			labelBsyf.Text = curEnv.SBNY.ToString("yyyy年MM月");	//设置报送月
			DateTime datTmp = curEnv.SBNY;	//当前报送月日期
			// Default folder for the month, e.g. a reporting month of June 2004 gives
			// "...\200406".
			txtFileDir.Text = "C:\\DKZK\\数据上报\\" + datTmp.ToString("yyyyMM");
			// The box is disabled and read-only in the designer, so its path changes only through
			// Browse; its background is set to white explicitly.
			txtFileDir.BackColor = Color.White;

			//检查文件可用性
			fileName = "HGWSPZ" + datTmp.ToString("yyyyMM") + "_" + Environment.Dzbszhh + "_JK.XML";	//接口文件
			// Both names follow "HGWSPZ" + yyyyMM + "_" + Dzbszhh + suffix; for June 2004 this
			// gives "HGWSPZ200406_" + Dzbszhh + "_JK.XML". checkDir searches only for the _JK.XML
			// file, and the _CRC.XML name is only displayed.
			labelCGL.Text = fileName;
			labelCRC.Text = "HGWSPZ" + datTmp.ToString("yyyyMM")  + "_"+ Environment.Dzbszhh + "_CRC.XML";	//校验文件
			labelOhter.Visible = false;
		}

		//选择目录
		private void btnBrowser_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.ShowNewFolderButton = false;
			// The browser opens at the current path, which is the month's default folder until a
			// folder is picked.
			dialog.SelectedPath = txtFileDir.Text;

			dialog.Description = @"请选择 " + labelFjbt.Text + "所在的文件夹";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				string filepath = dialog.SelectedPath;
				// If the dialog is cancelled, or the chosen folder has no interface file, the text
				// box keeps its old path; checkDir shows the message in the second case.
				if (checkDir(filepath))
					txtFileDir.Text = filepath;
			}
		}

		//检查指定目录下是否存在要导入的文件
		private bool checkDir(string filepath)
		{
			// Lists only the top level of the folder and throws if the folder is missing, so
			// callers must pass an existing path.
			string[] arr = Directory.GetFiles(filepath);

			// Turns true once any file with the interface suffix is found.
			bool ok = false;
			for (int i = 0; i < arr.Length; i++)
			{
				// Takes the current month's interface file when the folder holds it, else the
				// first file in GetFiles order that ends with this suffix (ImportXml asks before
				// importing another period). The comparison is case-sensitive, so a lowercase
				// ".xml" does not match.
				if (arr[i].EndsWith("_" + Environment.Dzbszhh + "_JK.XML"))	//发现接口文件
				{
					bool current = Path.GetFileName(arr[i]) == "HGWSPZ" + Environment.SBNY.ToString("yyyyMM") + "_" + Environment.Dzbszhh + "_JK.XML";
					// Keeps the leading separator: "C:\DKZK\X_JK.XML" gives "\X_JK.XML". This
					// replaces the name built in Load. The separator is the system's ('\' on Windows, '/' under Mono on Linux).
					if (!ok || current)
						fileName = arr[i].Substring(arr[i].LastIndexOf(Path.DirectorySeparatorChar));
					ok = true;
					if (current)
						break;
				}		
			}
			if (!ok)
			{
				// On failure fileName still holds the name from Load, or from the last folder that
				// matched.
				StaticLib.PromptMsg("该路径下没有文件" + fileName);
				return false;
			}
			return true;
		}

		//点击确定之后
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			// The folder must exist before checkDir runs, since Directory.GetFiles throws on a
			// missing folder.
			if (txtFileDir.Text == null || !Directory.Exists(txtFileDir.Text))
			{
				StaticLib.PromptMsg("该路径" + txtFileDir.Text + "不存在");
			}
			else if (checkDir(txtFileDir.Text))//路径存在
			{
				// fileName was just set by this checkDir call, so filePath names the file actually
				// found, which may belong to another period.
				filePath = txtFileDir.Text + "\\" + fileName;
				// Setting DialogResult closes the modal dialog.
				this.DialogResult = DialogResult.OK;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is already Cancel in the designer, so the dialog closes
			// either way.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region 属性
		/// <summary>
		/// 获取或者设置环境参数的对象
		/// </summary>
		[Description("环境参数")]
		public NsrEnvironment Environment
		{
			// Inside this class the name Environment means this property, not System.Environment,
			// so Environment.SBNY and Environment.Dzbszhh read curEnv.
			get { return curEnv; }
			set { curEnv = value; }
		}
		/// <summary>
		/// 获取或者设置纳税人信息参数的对象
		/// </summary>
		[Description("纳税人信息")]
		public NsrBasicInfor NsrBasicInfor
		{
			get { return nsrBasic; }
			set { nsrBasic = value; }
		}
		#endregion
	}
}
