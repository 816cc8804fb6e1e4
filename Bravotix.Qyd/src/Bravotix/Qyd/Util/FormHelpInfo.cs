/*
 * Modal help window hosting a web browser control. When IsXml is set and XmlString holds an ErrMsg
 * element, Load transforms it with the XSL sheet named by ErrorMessageBox.XslFileName and writes
 * the resulting HTML into a blank page. Otherwise it writes a fixed help-topic-not-found notice.
 * Callers set IsXml, XmlString and Location before ShowDialog, since the form uses manual start
 * placement.
 */
namespace Bravotix.Qyd.Util
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Xml.Xsl;

	/// <summary>
	/// FormHelpInfo 的摘要说明。
	/// </summary>
	public class FormHelpInfo : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private AxSHDocVw.AxWebBrowser axWebBrowserHelp;
		public string XmlString;
		public bool IsXml = false;

		public FormHelpInfo()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormHelpInfo));
            this.axWebBrowserHelp = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // axWebBrowserHelp
            // 
            this.axWebBrowserHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowserHelp.Enabled = true;
            this.axWebBrowserHelp.Location = new System.Drawing.Point(0, 0);
            this.axWebBrowserHelp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserHelp.OcxState")));
            this.axWebBrowserHelp.Size = new System.Drawing.Size(384, 357);
            this.axWebBrowserHelp.TabIndex = 0;
            // 
            // FormHelpInfo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(384, 357);
            this.Controls.Add(this.axWebBrowserHelp);
            this.Name = "FormHelpInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "帮助";
            this.Load += new System.EventHandler(this.FormHelpInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserHelp)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void FormHelpInfo_Load(object sender, System.EventArgs e)
		{
			if(IsXml && XmlString != null && XmlString.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(XmlString);

				XmlElement root = doc.DocumentElement;
				System.Xml.XPath.XPathNavigator nav = root.CreateNavigator();

				XslTransform objXslTran = new XslTransform();
				// The sheet ErrorMessageBox.ErrorMessageList settled on: the configured one, or the default beside the program.
				string xslFile = ErrorMessageBox.XslFileName;
				objXslTran.Load(xslFile);
				MemoryStream mstm = new MemoryStream();
				// The transform writes into memory, and the bytes are decoded as UTF-8 below.
				objXslTran.Transform(nav,null,mstm,null);
			

				byte[] readBuffer = mstm.ToArray();
				mstm.Close();

				string str = System.Text.Encoding.UTF8.GetString(readBuffer);
			
				object o=null;
				// Navigating to about:blank gives the control a document; its content is then
				// replaced by writing the HTML string and closing the write stream.
				axWebBrowserHelp.Navigate("about:blank",ref o,ref o,ref o,ref o);
				mshtml.IHTMLDocument2 d1 = (mshtml.IHTMLDocument2)axWebBrowserHelp.Document;
				d1.write(new object[]{str});
				d1.close();

			}
			else
			{
				object o=null;
				axWebBrowserHelp.Navigate("about:blank",ref o,ref o,ref o,ref o);
				mshtml.IHTMLDocument2 d1 = (mshtml.IHTMLDocument2)axWebBrowserHelp.Document;

				d1.write(new object[]{"<html><div style=\"font-size: 9pt;\">未找到帮助主题</div></html>"});
				d1.close();
			}
		}
		


	}
}
