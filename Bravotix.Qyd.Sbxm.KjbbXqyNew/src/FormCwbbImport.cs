/*
 * Loads the rows of a financial statement from a text or XML file into a list of comma-joined
 * strings that the caller reads after the dialog closes. The report code given to the constructor
 * sets the title and help texts, and it later chooses both the file filter and the reader. On
 * import, the file extension decides the route: ".xml" goes through GetDatabyXML with a root path
 * for that report, and any other file is read line by line through SetLine. Both routes fill
 * dataList and put bad rows in ListErr, which takes the place of the help text. The form closes
 * itself only when no error was listed.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Util;

#endregion

namespace Bravotix.Qyd.Sbxm.KjbbXqyNew
{
	/// <summary>
	///		财务报表数据导入窗口。
	/// </summary>
	public class FormCwbbImport : Form
	{
		#region 字段

		private OpenFileDialog openFileDialog;
		private Label label1;
		private TextBox txtFilePath;
		private Button btnBrowse;
		private Button btnImport;
		private Button btnClose;
		public Label lblImportTitle; //导入的对象
		/// <summary>
		/// Report code from the constructor. The switches handle only ZCFZB, SYB, LRB and XJLLB.
		/// Any other code keeps the designer's default texts and makes an import add nothing.
		/// </summary>
		private string sImportType;
		private TextBox textBox1;
		private Label lblHelp;
		private ListBox ListErr;	//加载错误的地方
		/// <summary>
		/// One string per imported row, such as "行次,amount,amount", or two fields for LRB XML. It
		/// is cleared at the start of each import and exposed through arrData.
		/// </summary>
		private ArrayList dataList = new ArrayList();
		private LinkLabel linkLabelText;	//使用文本文件格式
		private LinkLabel linkLabelXML;
		private RichTextBox richTextBoxXML;

		#endregion

		#region 构造器

		/// <summary>
		/// InitializeComponent must run first, because the switch writes to controls that it
		/// creates.
		/// </summary>
		public FormCwbbImport(string ImportType)
		{
			InitializeComponent();
			sImportType = ImportType;
			switch (sImportType)
			{
				case "ZCFZB":
					lblImportTitle.Text = "资产负债表数据导入";
					lblHelp.Text = "  资产负债表的导入文件为文本文件,数据每行3列,用\",\"号分隔,第一列为行次,第二列为" +
									"期末余额,第三列为年初余额。每一行的行次与财务报表上所标行次是一致的。格式如下例：";
					// Sample document shown when the XML format link is clicked; it replaces the
					// designer's default sample.
					richTextBoxXML.Text = "<?xml version=\"1.0\" encoding=\"gb2312\"?>\r\n"
											+ "<!--资产负债表-->\r\n"
											+ "<ZCFZB>\r\n"
											+ "  <Head>\r\n"
											+ "    <SSRQ>所属日期(yyyyMMdd)</SSRQ>\r\n"
											+ "  </Head>\r\n"
											+ "  <Data>\r\n"
											+ "    <Row>\r\n"
											+ "      <HC>行次</HC>\r\n"
											+ "      <NMS>期末余额</NMS>\r\n"
											+ "      <NCS>年初金额</NCS>\r\n"
											+ "    </Row>\r\n"
											+ "    <Row>\r\n"
											+ "      <HC>行次</HC>\r\n"
											+ "      <NMS>期末余额</NMS>\r\n"
											+ "      <NCS>年初金额</NCS>\r\n"
											+ "    </Row>\r\n"
											+ "  </Data>\r\n"
											+ "</ZCFZB>";
					break;
				case "SYB":
					lblImportTitle.Text = "利润表数据导入";
					lblHelp.Text = "  利润表的导入文件为文本文件,数据每行3列,用\",\"号分隔,第一列为行次,第二列为" +
									"本年累计金额,第三列为本月金额。每一行的行次与财务报表上所标行次是一致的。格式如下例：";
					richTextBoxXML.Text = "<?xml version=\"1.0\" encoding=\"gb2312\"?>\r\n"
											+ "<!--利润表-->\r\n"
											+ "<SYB>\r\n"
											+ "  <Head>\r\n"
											+ "    <SSNY>所属年月(yyyyMM)</SSNY>\r\n"
											+ "  </Head>\r\n"
											+ "  <Data>\r\n"
											+ "    <Row>\r\n"
											+ "      <HC>行次</HC>\r\n"
											+ "      <BNLJ>本年累计金额</BNLJ>\r\n"
											+ "      <BYS>本月金额</BYS>\r\n"
											+ "    </Row>\r\n"
											+ "    <Row>\r\n"
											+ "      <HC>行次</HC>\r\n"
											+ "      <BNLJ>本年累计金额</BNLJ>\r\n"
											+ "      <BYS>本月金额</BYS>\r\n"
											+ "    </Row>\r\n"
											+ "  </Data>\r\n"
											+ "</SYB>";
					break;
				case "LRB":
					lblImportTitle.Text = "利润表数据导入";
					lblHelp.Text = "  利润表的导入文件为文本文件,数据每行3列,用\",\"号分隔,第一列为行次,第二列为" +
									"期末余额,第三列为年初余额。每一行的行次与财务报表上所标行次是一致的。格式如下例：";
					// The LRB sample uses "\n" line breaks and a single JE element per row, which
					// matches the two-field rows that GetDatabyXML builds for "/LRB".
					richTextBoxXML.Text = "<?xml version=\"1.0\" encoding=\"gb2312\"?>\n"
											+ "<!--利润表-->\n" + "<LRB>\n"
											+ "  <Head>\n"
											+ "    <SSN>所属年(yyyy)</SSN>\n"
											+ "  </Head>\n"
											+ "  <Data>\n"
											+ "    <Row>\n"
											+ "      <HC>行次</HC>\n"
											+ "      <JE>金额</JE>\n"
											+ "    </Row>\n"
											+ "    <Row>\n"
											+ "      <HC>行次</HC>\n"
											+ "      <JE>年初数</JE>\n"
											+ "    </Row>\n"
											+ "  </Data>\n" + "</LRB>";
					break;
				case "XJLLB":
					lblImportTitle.Text = "现金流量表数据导入";
					lblHelp.Text = "  现金流量表的导入文件为文本文件,数据每行3列,用\",\"号分隔,第一列为行次,第二列为" +
									"期末余额,第三列为年初余额。每一行的行次与财务报表上所标行次是一致的。格式如下例：";
					richTextBoxXML.Text = "<?xml version=\"1.0\" encoding=\"gb2312\"?>\r\n"
											+ "<!--现金流量表-->\r\n"
											+ "<XJLLB>\r\n"
											+ "  <Head>\r\n"
											+ "    <SSNY>所属年月(yyyyMM)</SSNY>\r\n"
											+ "  </Head>\r\n"
											+ "  <Data>\r\n"
											+ "    <Row>\r\n"
											+ "      <HC>行次</HC>\r\n"
											+ "      <BNLJ>本年累计金额</BNLJ>\r\n"
											+ "      <BYS>本月金额</BYS>\r\n"
											+ "    </Row>\r\n"
											+ "    <Row>\r\n"
											+ "      <HC>行次</HC>\r\n"
											+ "      <BNLJ>本年累计金额</BNLJ>\r\n"
											+ "      <BYS>本月金额</BYS>\r\n"
											+ "    </Row>\r\n"
											+ "  </Data>\r\n"
											+ "</XJLLB>";
					break;
			}
		}

		#endregion

		#region 属性

		/// <summary>
		/// Returns the live list rather than a copy, so its contents change when another import
		/// runs.
		/// </summary>
		public ArrayList arrData
		{
			get { return dataList; }
		}

		#endregion

		#region 组成部分生成代码

		/// 清理所有正在使用的资源。
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows 窗体设计器生成的代码

		// 设计器支持所必需的变量。
		private Container components = null;

		// 必须实例化控件初始化方法。
		private void InitializeComponent()
		{
			openFileDialog = new OpenFileDialog();
			label1 = new Label();
			txtFilePath = new TextBox();
			btnBrowse = new Button();
			btnImport = new Button();
			btnClose = new Button();
			lblImportTitle = new Label();
			lblHelp = new Label();
			textBox1 = new TextBox();
			ListErr = new ListBox();
			linkLabelText = new LinkLabel();
			linkLabelXML = new LinkLabel();
			richTextBoxXML = new RichTextBox();
			SuspendLayout();
			// 
			// openFileDialog
			// 
			openFileDialog.DefaultExt = "xml";
			openFileDialog.Filter = "Xml文件(*.xml)|*.xml";
			openFileDialog.RestoreDirectory = true;
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(8, 56);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(56, 16);
			label1.TabIndex = 1;
			label1.Text = "导入文件";
			// 
			// txtFilePath
			// 
			txtFilePath.Location = new System.Drawing.Point(64, 52);
			txtFilePath.Name = "txtFilePath";
			txtFilePath.Size = new System.Drawing.Size(240, 21);
			txtFilePath.TabIndex = 2;
			txtFilePath.Text = "";
			// 
			// btnBrowse
			// 
			btnBrowse.Location = new System.Drawing.Point(312, 50);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new System.Drawing.Size(56, 24);
			btnBrowse.TabIndex = 3;
			btnBrowse.Text = "浏览(&B)";
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			// 
			// btnImport
			// 
			btnImport.Location = new System.Drawing.Point(80, 227);
			btnImport.Name = "btnImport";
			btnImport.Size = new System.Drawing.Size(56, 24);
			btnImport.TabIndex = 4;
			btnImport.Text = "导入(&I)";
			btnImport.Click += new EventHandler(btnImport_Click);
			// 
			// btnClose
			// 
			btnClose.Location = new System.Drawing.Point(232, 224);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(56, 24);
			btnClose.TabIndex = 5;
			btnClose.Text = "关闭(&C)";
			btnClose.Click += new EventHandler(btnClose_Click);
			// 
			// lblImportTitle
			// 
			lblImportTitle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold,
														  System.Drawing.GraphicsUnit.Point, ((byte) (134)));
			lblImportTitle.ForeColor = System.Drawing.SystemColors.Highlight;
			lblImportTitle.Location = new System.Drawing.Point(100, 13);
			lblImportTitle.Name = "lblImportTitle";
			lblImportTitle.Size = new System.Drawing.Size(192, 24);
			lblImportTitle.TabIndex = 6;
			lblImportTitle.Text = "资产负债表数据导入";
			lblImportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHelp
			// 
			lblHelp.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblHelp.Location = new System.Drawing.Point(12, 104);
			lblHelp.Name = "lblHelp";
			lblHelp.Size = new System.Drawing.Size(368, 48);
			lblHelp.TabIndex = 7;
			lblHelp.Text = "   财务报表的导入文件为文本文件,数据每行3列,用\",\"号分隔,第一列为行次,第二列为年初数,第三列为期末数。每一行的行次与财务报表上所标行次是一致的。 例：";
			// 
			// textBox1
			// 
			textBox1.AcceptsReturn = true;
			textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			textBox1.Enabled = false;
			textBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			textBox1.Location = new System.Drawing.Point(110, 155);
			textBox1.Multiline = true;
			textBox1.Name = "textBox1";
			textBox1.ReadOnly = true;
			textBox1.Size = new System.Drawing.Size(176, 56);
			textBox1.TabIndex = 8;
			textBox1.Text = "1,1000000,15678000\r\n2,685500,11974600\r\n3,31500,470340\r\n4,0,32395\r\n7,283000,3200665\r\n9,0,0";
			// 
			// ListErr
			// 
			ListErr.HorizontalScrollbar = true;
			ListErr.ItemHeight = 12;
			ListErr.Location = new System.Drawing.Point(8, 95);
			ListErr.Name = "ListErr";
			ListErr.Size = new System.Drawing.Size(376, 112);
			ListErr.TabIndex = 19;
			ListErr.Visible = false;
			// 
			// linkLabelText
			// 
			linkLabelText.Location = new System.Drawing.Point(16, 80);
			linkLabelText.Name = "linkLabelText";
			linkLabelText.Size = new System.Drawing.Size(80, 16);
			linkLabelText.TabIndex = 20;
			linkLabelText.TabStop = true;
			linkLabelText.Text = "文本文件格式";
			linkLabelText.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelText_LinkClicked);
			// 
			// linkLabelXML
			// 
			linkLabelXML.Location = new System.Drawing.Point(104, 80);
			linkLabelXML.Name = "linkLabelXML";
			linkLabelXML.Size = new System.Drawing.Size(80, 16);
			linkLabelXML.TabIndex = 21;
			linkLabelXML.TabStop = true;
			linkLabelXML.Text = "XML文件格式";
			linkLabelXML.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelXML_LinkClicked);
			// 
			// richTextBoxXML
			// 
			richTextBoxXML.BackColor = System.Drawing.SystemColors.ControlLight;
			richTextBoxXML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			richTextBoxXML.Location = new System.Drawing.Point(16, 104);
			richTextBoxXML.Name = "richTextBoxXML";
			richTextBoxXML.ReadOnly = true;
			richTextBoxXML.Size = new System.Drawing.Size(368, 104);
			richTextBoxXML.TabIndex = 22;
			richTextBoxXML.Text = "<?xml version=\"1.0\" encoding=\"gb2312\"?>\r\n<!--资产负债表-->\r\n<ZCFZB>\r\n  <Head>\r\n    <SSRQ>所属日期(yyyyMMdd)</SSRQ>\r\n  </Head>\r\n  <Data>\r\n    <Row>\r\n      <HC>行次</HC>\r\n      <NCS>年初数</NCS>\r\n      <NMS>期末数</NMS>\r\n    </Row>\r\n    <Row>\r\n      <HC>行次</HC>\r\n      <NCS>年初数</NCS>\r\n      <NMS>期末数</NMS>\r\n    </Row>\r\n  </Data>\r\n</ZCFZB>";
			richTextBoxXML.Visible = false;
			// 
			// FormCwbbImport
			// 
			AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			ClientSize = new System.Drawing.Size(394, 263);
			Controls.Add(linkLabelXML);
			Controls.Add(linkLabelText);
			Controls.Add(textBox1);
			Controls.Add(txtFilePath);
			Controls.Add(lblHelp);
			Controls.Add(lblImportTitle);
			Controls.Add(btnClose);
			Controls.Add(btnImport);
			Controls.Add(btnBrowse);
			Controls.Add(label1);
			Controls.Add(ListErr);
			Controls.Add(richTextBoxXML);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormCwbbImport";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "数据导入";
			Load += new EventHandler(FormCwbbImport_Load);
			ResumeLayout(false);
		}

		#endregion

		#region 关闭按钮

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region 浏览按钮

		/// <summary>
		/// Every case sets the same text-or-XML filter, which replaces the designer's XML-only
		/// filter. The ShowDialog result is not checked, so after Cancel the path box gets whatever
		/// FileName already held.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			switch (sImportType)
			{
				case "ZCFZB":
					openFileDialog.Filter = "文本文件(*.txt)|*.txt|XML文件(*.xml)|*.xml";
					break;
				case "SYB":
					openFileDialog.Filter = "文本文件(*.txt)|*.txt|XML文件(*.xml)|*.xml";
					break;
				case "LRB":
					openFileDialog.Filter = "文本文件(*.txt)|*.txt|XML文件(*.xml)|*.xml";
					break;
				case "XJLLB":
					openFileDialog.Filter = "文本文件(*.txt)|*.txt|XML文件(*.xml)|*.xml";
					break;
			}
			openFileDialog.ShowDialog();
			txtFilePath.Text = openFileDialog.FileName;
		}

		#endregion

		#region 导入按钮

		private void btnImport_Click(object sender, EventArgs e)
		{
			// An empty path returns before anything is reset, so the previous data and errors stay
			// as they were.
			if (txtFilePath.Text.Trim() == "")
				return;
			// Reset the list, the errors and the help panel so that each attempt starts fresh.
			ListErr.Items.Clear();
			ListErr.Visible = false;
			lblHelp.Visible = true;
			textBox1.Visible = true;
			dataList.Clear();
			// The extension is compared in lower case, so "a.XML" takes the XML route. A file with
			// ".txt", with no extension, or with any other extension is read as text.
			switch (Path.GetExtension(txtFilePath.Text.Trim()).ToLower())
			{
				case ".xml":
					switch (sImportType)
					{
						case "ZCFZB":
							GetZCFZBbyXML();
							break;
						case "SYB":
							GetSYBbyXML();
							break;
						case "LRB":
							GetLRBbyXML();
							break;
						case "XJLLB":
							GetXJLLBbyXML();
							break;
					}
					break;
				default:
					switch (sImportType)
					{
						case "ZCFZB":
							GetZCFZB();
							break;
						case "SYB":
							GetSYB();
							break;
						case "LRB":
							GetLRB();
							break;
						case "XJLLB":
							GetXJLLB();
							break;
					}
					break;
			}
			// The dialog stays open when errors were listed, so they can be read; otherwise it
			// closes. The caller then reads arrData, which may be empty or partial.
			if (ListErr.Items.Count == 0)
				Close();
		}

		#endregion

		#region 设置读取文件中每一行的数据

		/// <summary>
		/// 设置读取文件中每一行的数据
		/// </summary>
		private void SetLine(string sLineString)
		{
			// Blank lines are skipped without an error. Every other line is stored unchanged,
			// without checking the column count, so "1,1000000,15678000" goes into dataList
			// exactly as read.
			if (sLineString == null || sLineString.Trim().Length == 0)
				return;

			string[] sCol = new string[3]; //行次,期末余额,年初余额
			char[] charSplit = new char[1] {','};
			try
			{
				sCol = sLineString.Split(charSplit);
			}
			catch
			{
				AddErrList("格式错误:" + sLineString);
				return;
			}
			//表格数据
			dataList.Add(sLineString);
		}

		#endregion

		#region 现金流量表

		/// <summary>
		/// 现金流量表
		/// </summary>
		private void GetXJLLB()
		{
			try
			{
				// The file is read as GB2312, and Peek returning -1 marks the end of the stream.
				StreamReader SrFile = new StreamReader(txtFilePath.Text.Trim(), Encoding.GetEncoding("gb2312"));
				while (SrFile.Peek() != -1)
					SetLine(SrFile.ReadLine());
				SrFile.Close();
			}
			catch (Exception myErr)
			{
				// The failure is shown and logged through StaticLib but not added to ListErr.
				// btnImport_Click therefore still closes the form, keeping any rows read before
				// the exception.
				StaticLib.ErrMsg("导入现金流量表," + myErr.Message);
				StaticLib.WrtieErrorLog("导入现金流量表,"
										+ myErr.ToString());
			}
			// ListErr sits in the same area as the help label and the sample box, so those two are
			// hidden whenever errors exist.
			if (ListErr.Items.Count > 0)
			{
				ListErr.Visible = true;
				lblHelp.Visible = false;
				textBox1.Visible = false;
			}
		}

		#endregion

		#region 利润表

		/// <summary>
		/// 利润表
		/// </summary>
		private void GetLRB()
		{
			// Same flow as GetXJLLB: read as GB2312, pass each line through SetLine, and report a
			// failure without listing it.
			try
			{
				StreamReader SrFile = new StreamReader(txtFilePath.Text.Trim(), Encoding.GetEncoding("gb2312"));
				while (SrFile.Peek() != -1)
					SetLine(SrFile.ReadLine());
				SrFile.Close();
			}
			catch (Exception myErr)
			{
				StaticLib.ErrMsg("导入利润表," + myErr.Message);
				StaticLib.WrtieErrorLog("导入利润表,"
										+ myErr.ToString());
			}
			if (ListErr.Items.Count > 0)
			{
				ListErr.Visible = true;
				lblHelp.Visible = false;
				textBox1.Visible = false;
			}
		}

		#endregion

		#region 损益表

		/// <summary>
		/// 损益表
		/// </summary>
		private void GetSYB()
		{
			// Same flow as GetXJLLB, with a different message prefix.
			try
			{
				StreamReader SrFile = new StreamReader(txtFilePath.Text.Trim(), Encoding.GetEncoding("gb2312"));
				while (SrFile.Peek() != -1)
					SetLine(SrFile.ReadLine());
				SrFile.Close();
			}
			catch (Exception myErr)
			{
				StaticLib.ErrMsg("导入损益表," + myErr.Message);
				StaticLib.WrtieErrorLog("导入损益表,"
										+ myErr.ToString());
			}
			if (ListErr.Items.Count > 0)
			{
				ListErr.Visible = true;
				lblHelp.Visible = false;
				textBox1.Visible = false;
			}
		}

		#endregion

		#region 资产负债表

		/// <summary>
		/// XML文件的资产负债表
		/// </summary>
		private void GetZCFZBbyXML()
		{
			GetDatabyXML("/ZCFZB");
		}

		/// <summary>
		/// XML文件的损益表
		/// </summary>
		private void GetSYBbyXML()
		{
			GetDatabyXML("/SYB");
		}

		/// <summary>
		/// XML文件的利润表
		/// </summary>
		private void GetLRBbyXML()
		{
			GetDatabyXML("/LRB");
		}

		/// <summary>
		/// XML文件的现金流量表
		/// </summary>
		private void GetXJLLBbyXML()
		{
			GetDatabyXML("/XJLLB");
		}

		/// <summary>
		/// XML文件的报表
		/// </summary>
		private void GetDatabyXML(string rootitem)
		{
			StreamReader SrFile = null;
			string sXml = "";

			try
			{
				// The XML is decoded with the system's default ANSI code page, not GB2312. LoadXml
				// then takes an already decoded string, so the encoding named in the file's
				// declaration has no effect. There is no catch here, so a read failure leaves this
				// method as an exception.
				SrFile = new StreamReader(txtFilePath.Text.Trim(), Encoding.Default);
				sXml = SrFile.ReadToEnd();
				SrFile.Close();
			}
			finally
			{
				if (SrFile != null)
					SrFile.Close();
			}

			try
			{
				XmlDocument xmldoc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while parsing.
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml(sXml);
				// A path that starts with "/" is evaluated from the document root, so the root
				// element must match the report. For example, a SYB file imported as ZCFZB matches
				// no rows and lists no error.
				XmlNodeList xnl = xmldoc.DocumentElement.SelectNodes(rootitem + "/Data/Row");
				foreach (XmlNode xmlrow in xnl)
				{
					// If a child element is missing, the indexer returns null and reading
					// InnerText throws. The catch lists that row and returns, so the rows after it
					// are skipped while the earlier ones stay in dataList.
					try
					{
						//行次
						string sHc = xmlrow["HC"].InnerText;
						if (rootitem == "/ZCFZB")
						{
							//年初金额
							string sNCJE = xmlrow["NCS"].InnerText;
							//期末金额
							string sNMJE = xmlrow["NMS"].InnerText;

							// The period-end amount comes before the year-start amount, matching
							// text columns two and three. For example, HC 1, NMS 1000000 and NCS
							// 15678000 become "1,1000000,15678000".
							dataList.Add(sHc + "," + sNMJE + "," + sNCJE);
						}
						if (rootitem == "/SYB" || rootitem == "/XJLLB")
						{
							//本月金额
							string sBYJE = xmlrow["BYS"].InnerText;
							//本年累计金额
							string sBNLJJE = xmlrow["BNLJ"].InnerText;

							// Order is HC, then the year-to-date amount BNLJ, then the month
							// amount BYS.
							dataList.Add(sHc + "," + sBNLJJE + "," + sBYJE);
						}
						if (rootitem == "/LRB")
						{
							//金额
							string sJE = xmlrow["JE"].InnerText;
							// LRB rows carry only HC and JE, so they produce two fields instead of
							// three.
							dataList.Add(sHc + "," + sJE);
						}
					}
					catch
					{
						AddErrList("格式错误:" + xmlrow.InnerText);
						return;
					}
				}
			}
			catch (Exception myErr)
			{
				// A parse failure is reported but not listed, so the form closes, keeping any rows
				// added before it.
				StaticLib.ErrMsg("导入失败," + myErr.Message);
				StaticLib.WrtieErrorLog("导入失败," + myErr.ToString());
			}
			if (ListErr.Items.Count > 0)
			{
				ListErr.Visible = true;
				lblHelp.Visible = false;
				textBox1.Visible = false;
			}
		}

		/// <summary>
		/// 文本文件的资产负债表
		/// </summary>
		private void GetZCFZB()
		{
			try
			{
				StreamReader SrFile = new StreamReader(txtFilePath.Text.Trim(), Encoding.GetEncoding("gb2312"));
				while (SrFile.Peek() != -1)
					SetLine(SrFile.ReadLine());
				SrFile.Close();
			}
			catch (Exception myErr)
			{
				StaticLib.ErrMsg("导入资产负债表," + myErr.Message);
				StaticLib.WrtieErrorLog("导入资产负债表,"
										+ myErr.ToString());
			}
			if (ListErr.Items.Count > 0)
			{
				ListErr.Visible = true;
				lblHelp.Visible = false;
				textBox1.Visible = false;
			}
		}

		#endregion

		#region 窗口关闭

		private void FormCwbbImport_Closed(object sender, EventArgs e)
		{
		}

		#endregion

		#region 添加错误行

		/// <summary>
		/// 添加错误行数据到错误列表中
		/// </summary>
		private void AddErrList(string sMsg)
		{
			// This only appends the message. Showing ListErr is left to the count check at the end
			// of each reader.
			ListErr.Items.Add(sMsg);
		}

		#endregion

		#region 文本文件格式事件

		private void linkLabelText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowXmlHelp(false);
		}

		/// <summary>
		/// 显示文档类型帮助
		/// </summary>
		/// <param name="tag">true:显示XMl帮助
		///					  false:显示文本帮助</param>
		private void ShowXmlHelp(bool tag)
		{
			// The XML sample and the text help share one area, so exactly one of them is visible
			// after each call.
			if (tag)
			{
				//显示XML帮助
				richTextBoxXML.Visible = true;
				lblHelp.Visible = false;
				textBox1.Visible = false;
			}
			else
			{
				//显示文本帮助
				richTextBoxXML.Visible = false;
				lblHelp.Visible = true;
				textBox1.Visible = true;
			}
		}

		#endregion

		#region XML文件格式事件

		private void linkLabelXML_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowXmlHelp(true);
		}

		#endregion

		#region 加载默认ShowXML帮助

		private void FormCwbbImport_Load(object sender, EventArgs e)
		{
			// The form opens showing the text-format help, and the designer also starts the XML
			// sample hidden.
			ShowXmlHelp(false);
		}

		#endregion
	}
}
