using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 关于：the program's name, version and copyright. 程序清单 returns OK (the main window then
	/// lists the program's files, FormAssemblyList); 确定 closes.
	/// </summary>
	public class FormAbout : Form
	{
		private Label labelProduct;
		private Label labelVersion;
		private Label labelCopyright;
		private Button buttonList;
		private Button buttonClose;

		public FormAbout()
		{
			labelProduct = new Label();
			labelVersion = new Label();
			labelCopyright = new Label();
			buttonList = new Button();
			buttonClose = new Button();
			SuspendLayout();
			labelProduct.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
			labelProduct.Location = new Point(16, 16);
			labelProduct.Size = new Size(360, 28);
			labelProduct.Text = "eTax@SH 网上报税";
			labelVersion.Location = new Point(16, 52);
			labelVersion.Size = new Size(360, 20);
			labelCopyright.Location = new Point(16, 76);
			labelCopyright.Size = new Size(360, 20);
			labelCopyright.Text = "上海市国家税务局 上海市地方税务局 版权所有(C)2002-2014年";
			// This button has only a DialogResult and no Click handler, so pressing it closes the
			// modal dialog with OK. It is the only control that returns OK.
			buttonList.DialogResult = DialogResult.OK;
			buttonList.Location = new Point(212, 108);
			buttonList.Text = "程序清单(&L)";
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(293, 108);
			buttonClose.Text = "确定";
			// Enter and Escape both map to the close button, so dismissing the dialog from the
			// keyboard never returns OK.
			AcceptButton = buttonClose;
			CancelButton = buttonClose;
			ClientSize = new Size(384, 144);
			Controls.AddRange(new Control[] { labelProduct, labelVersion, labelCopyright, buttonList, buttonClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormAbout";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "关于eTax@SH";
			Load += new EventHandler(FormAbout_Load);
			ResumeLayout(false);
		}

		private void FormAbout_Load(object sender, EventArgs e)
		{
			// Application.ProductVersion comes from the entry assembly's version information. The
			// proxy suffix is added only when the shared Manager reports RunAsProxy, so the line
			// reads 版本 followed by the version and then （代理版）.
			labelVersion.Text = "版本 " + Application.ProductVersion + (Manager.Manager.GetManagerInstance().RunAsProxy ? "（代理版）" : string.Empty);
		}
	}
}
