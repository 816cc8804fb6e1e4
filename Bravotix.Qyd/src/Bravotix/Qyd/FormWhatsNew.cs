/*
 * A dialog that shows the program's whatsnew.htm in a WebBrowser control, navigating to the file
 * when the form loads.
 */
namespace Bravotix.Qyd
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// 更新说明：显示程序目录下的 whatsnew.htm。
	/// The Shell shows it after an update that brought a new whatsnew.htm; 帮助 > 更新说明 opens it too.
	/// </summary>
	public class FormWhatsNew : System.Windows.Forms.Form
	{
		private AxSHDocVw.AxWebBrowser axWebBrowserWhatsNew;
		private System.Windows.Forms.Button buttonOK;

		public FormWhatsNew()
		{
			InitializeComponent();
		}

		/// <summary>
		/// whatsnew.htm 的完整路径
		/// </summary>
		private static string WhatsNewFile
		{
			get { return Path.Combine(Application.StartupPath, "whatsnew.htm"); }
		}

		/// <summary>
		/// 是否存在更新说明
		/// </summary>
		public static bool ExistUpdate()
		{
			// Only the file's existence is checked.
			return File.Exists(WhatsNewFile);
		}

		private void InitializeComponent()
		{
			this.axWebBrowserWhatsNew = new AxSHDocVw.AxWebBrowser();
			this.buttonOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserWhatsNew)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowserWhatsNew
			// 
			this.axWebBrowserWhatsNew.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.axWebBrowserWhatsNew.Location = new System.Drawing.Point(8, 8);
			this.axWebBrowserWhatsNew.Size = new System.Drawing.Size(576, 376);
			this.axWebBrowserWhatsNew.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(504, 392);
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "确定";
			// 
			// FormWhatsNew
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 424);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.axWebBrowserWhatsNew);
			this.MinimizeBox = false;
			this.Name = "FormWhatsNew";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "更新说明";
			this.Load += new System.EventHandler(this.FormWhatsNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserWhatsNew)).EndInit();
			this.ResumeLayout(false);
		}

		private void FormWhatsNew_Load(object sender, System.EventArgs e)
		{
			object o = null;
			// A missing file shows a blank page instead of an error. The four null refs fill the
			// control's optional navigation arguments.
			axWebBrowserWhatsNew.Navigate(ExistUpdate() ? WhatsNewFile : "about:blank", ref o, ref o, ref o, ref o);
		}
	}
}
