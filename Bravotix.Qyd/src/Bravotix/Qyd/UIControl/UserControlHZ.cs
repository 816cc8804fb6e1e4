/*
 * Displays one receipt's HTML in an embedded browser. For receipts whose XML file calls for it, a
 * title bar also shows an attachment link and a feedback button. LoadHZ must be called after the
 * public HZ fields and Account are set; it parses the XML and stores the attachment and feedback
 * state in fields. That state later drives the attachment click, which saves and opens the file,
 * and the feedback click, which posts a signed confirmation to the server and reports the reply.
 */
using System;
using System.Xml;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using mshtml;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.CA;
using System.Diagnostics;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlHZ : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panelTitle;
		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button buttonFeedBack;
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		public string HZHTMLContent;
		public string HZFileName;
		public string HZLB;
		public string HZHM;
		private string attachmentFileName;
		private string attachment;

		[Browsable(false)]
		public Account Account;

		[Browsable(false)]
		public AxSHDocVw.AxWebBrowser WebBrowser
		{
			get
			{
				return axWebBrowser1;
			}
		}
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True when the current receipt asks for written feedback; it decides whether the feedback
		/// button opens a text dialog and whether encrypted content is sent.
		/// </summary>
		private bool fknr = false;
		/// <summary>
		/// Set on the first LoadHZ so the browser control is created once and reused for later
		/// receipts.
		/// </summary>
		private bool initialized = false;
		public UserControlHZ()
		{
			InitializeComponent();
			panelTitle.Paint +=new PaintEventHandler(panelTitle_Paint);
			labelFile.Click +=new EventHandler(labelFile_Click);
			buttonFeedBack.Click +=new EventHandler(buttonFeedBack_Click);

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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlHZ));
			this.panelTitle = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelFile = new System.Windows.Forms.Label();
			this.buttonFeedBack = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelTitle.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTitle
			// 
			this.panelTitle.Controls.Add(this.pictureBox1);
			this.panelTitle.Controls.Add(this.labelFile);
			this.panelTitle.Controls.Add(this.buttonFeedBack);
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(492, 40);
			this.panelTitle.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(23, 22);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// labelFile
			// 
			this.labelFile.AutoSize = true;
			this.labelFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelFile.ForeColor = System.Drawing.Color.Blue;
			this.labelFile.Location = new System.Drawing.Point(48, 16);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(42, 17);
			this.labelFile.TabIndex = 1;
			this.labelFile.Text = "label1";
			// 
			// buttonFeedBack
			// 
			this.buttonFeedBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFeedBack.Location = new System.Drawing.Point(376, 8);
			this.buttonFeedBack.Name = "buttonFeedBack";
			this.buttonFeedBack.Size = new System.Drawing.Size(88, 23);
			this.buttonFeedBack.TabIndex = 0;
			this.buttonFeedBack.Text = "反馈确认";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.panelTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(496, 312);
			this.panel1.TabIndex = 2;
			// 
			// UserControlHZ
			// 
			this.Controls.Add(this.panel1);
			this.Name = "UserControlHZ";
			this.Size = new System.Drawing.Size(496, 312);
			this.panelTitle.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void panelTitle_Paint(object sender, PaintEventArgs e)
		{
			Brush b = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
			Pen pBorder = new Pen(SystemColors.ControlDarkDark);
			e.Graphics.FillRectangle(b,0,0,panelTitle.Width,panelTitle.Height);
			e.Graphics.DrawLine(Pens.White,0,0,0,panelTitle.Height);
			e.Graphics.DrawLine(Pens.White,0,0,panelTitle.Width,0);
			e.Graphics.DrawLine(pBorder,0,panelTitle.Height-1,panelTitle.Width-1,panelTitle.Height-1);
			e.Graphics.DrawLine(pBorder,panelTitle.Width-1,0,panelTitle.Width-1,panelTitle.Height-1);
			pBorder.Dispose();
			b.Dispose();
		}
		public void LoadHZ()
		{
			if(!initialized)
			{
				initialized = true;
				this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();

				((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
				this.axWebBrowser1.Dock = DockStyle.Fill;
				this.panel1.Controls.Add(axWebBrowser1);
				// 填满的浏览器放在标题栏之前停靠（Z 序最前），标题栏（附件、反馈确认）才不盖住回执的开头几行
				this.axWebBrowser1.BringToFront();
				((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
				// Navigating to about:blank gives the browser a document that the code below can
				// cast and write to.
				object o = null;
				axWebBrowser1.Navigate("about:blank",ref o,ref o,ref o,ref o);
			}
			bool bFKBZ =false;
			// Per-receipt state is reset so that values from the previous receipt do not carry
			// over.
			fknr = false;
			attachmentFileName = attachment = string.Empty;
			// Only these two HZLB values have HZFileName parsed as XML; for any other value the
			// title bar stays hidden.
			if(HZLB == "2" || HZLB=="7")
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				StreamReader sr = new StreamReader(HZFileName,Encoding.Default);
				try
				{
					xmlDoc.Load(sr);
				}
				finally
				{
					sr.Close();
				}
				XmlNode node = xmlDoc.SelectSingleNode("/TZ/FJNAME");
				if(node!=null)
					attachmentFileName = node.InnerText;
				node = xmlDoc.SelectSingleNode("/TZ/FKBZ");
				if(node !=null)
					bFKBZ = node.InnerText == "1";
				// FKNRBZ is read only when FKBZ is "1", so written feedback is never requested
				// without the feedback button.
				if(bFKBZ)
				{
					node = xmlDoc.SelectSingleNode("/TZ/FKNRBZ");
					if(node !=null && node.InnerText == "1")
						fknr = true;
				}
				if(attachmentFileName.Length>0)
				{
					node = xmlDoc.SelectSingleNode("/TZ/FJ");
					if(node!=null)
						attachment = node.InnerText;
				}
			}
			panelTitle.Visible = attachmentFileName.Length>0 || bFKBZ;
			labelFile.Text = attachmentFileName;
			labelFile.Visible = pictureBox1.Visible = attachmentFileName.Length>0;
			buttonFeedBack.Visible = bFKBZ;
			IHTMLDocument2 doc = (IHTMLDocument2)WebBrowser.Document;
			// Writing an empty page and closing the document clears the previous receipt before
			// the new HTML is written.
			doc.write(new object[]{"<HTML></HTML>"});
			doc.close();
			string s = HZHTMLContent;
			if(s==null || s == string.Empty)
			{
				object o = null;
				WebBrowser.Navigate("about:blank",ref o,ref o,ref o,ref o);
			}
			doc.write(new object[]{s});
			// Pumps the message loop until the browser finishes, so the method returns with the
			// content displayed.
			while(WebBrowser.Busy)
				Application.DoEvents();
		}
		private void labelFile_Click(object sender, EventArgs e)
		{
			string fileName = System.IO.Path.Combine(Account.AttachmentsDirectory,attachmentFileName);
			// For example, with AttachmentsDirectory C:\A and an FJNAME of ..\B\x, the path
			// resolves to C:\B\x, and nothing is written or opened.
			if(!IsInsideDirectory(Account.AttachmentsDirectory,fileName))
				return;
			FileStream fs = new FileStream(fileName,FileMode.Create);
			try
			{
				byte[] data = System.Convert.FromBase64String(attachment);
				fs.Write(data,0,data.Length);
			}
			finally
			{
				fs.Close();
			}
			System.Diagnostics.Process shellProcess=new System.Diagnostics.Process();
			shellProcess.StartInfo.UseShellExecute=true; 
			shellProcess.StartInfo.FileName=fileName ;
			shellProcess.Start();			
		}
		private static bool IsInsideDirectory(string directory, string path)
		{
			// A null or empty directory means the current directory. The trailing separator keeps
			// C:\AB\x from matching a base of C:\A, and the length test rejects the directory
			// itself.
			string baseDir = Path.GetFullPath(directory == null || directory.Length == 0 ? "." : directory);
			if(!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseDir += Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			return fullPath.Length > baseDir.Length && fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
		}
		Manager.Manager manager
		{
			get
			{
				return Manager.Manager.GetManagerInstance();
			}
		}
		private void buttonFeedBack_Click(object sender, EventArgs e)
		{
			string fknrNyw = "";
			// With content requested, cancelling the text dialog aborts; otherwise a Yes/No prompt
			// defaulting to No must be answered Yes.
			if(fknr)
			{
				FormFeedBack ffb = new FormFeedBack();
				if(ffb.ShowDialog()!=DialogResult.OK)
					return;
				fknrNyw = ffb.FeedBack;
			} 
			else
			{
				if(MessageBox.Show("您是否确认发送本通知的“反馈确认”回执？","反馈确认",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
					return;
			}
			// The CA password is asked for only when the account does not use password protection.
			if(!Account.UsePasswordProtect)
			{
				if(!FormAccountPassword.ValidateCAPassword(this))
					return;
			}
			string postData = @"<?xml version=""1.0"" encoding=""gb2312""?>";
			postData += "<TZFK><DZBSZHH>"+Account.Dzbszhh+"</DZBSZHH>";
			postData += "<NSRSBH>"+Account.Nsrsbm+"</NSRSBH>";
			postData += "<CAXLH>"+Account.CAXLH+"</CAXLH>";
			postData += "<JDCAXLH>"+Account.GetJDCAXLH()+"</JDCAXLH>";
			postData += "<FKRQ>"+manager.ServerDate.ToString("yyyyMMdd") + "</FKRQ>";
			postData += "<HZHM>" + HZHM + "</HZHM>";
			if(fknr)
			{
				byte[] content = Encoding.Default.GetBytes(fknrNyw);
				// The feedback text is encrypted and signed with the account's key and the CA
				// certificate file in CADirectory, then Base64-encoded into YJMFKNR.
				postData += "<YJMFKNR>"+ System.Convert.ToBase64String(CAUtility.EncrytAndSign(content,Account.Password,Account.KeyFileName,Path.Combine(Account.CADirectory,Account.SWJGCAFileName),"",Account.CAType))+"</YJMFKNR>";
			}
			postData+="</TZFK>";
			Manager.Manager.GetManagerInstance().HttpClient.Login(Account.GetDLQQ());

			string result = Manager.Manager.GetManagerInstance().HttpClient.FeedBack(postData);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(result);
			// A CWXX node means failure and its text is shown; otherwise success needs JSCGBZ
			// present and equal to "0", and anything else is reported as a plain failure.
			XmlNode node = doc.SelectSingleNode("/TZFKQQXY/CWXX");
			if(node!=null)
				MessageBox.Show("反馈失败！错误信息："+node.InnerText , Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Error);
			else
			{
				node = doc.SelectSingleNode("/TZFKQQXY/JSCGBZ");
				if(node != null && node.InnerText=="0")
					MessageBox.Show("反馈成功！" , Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Information);
				else
					MessageBox.Show("反馈失败！" , Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
