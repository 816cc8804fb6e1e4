/*
 * Shows one receipt file from an account's received folder in a viewer control, prints it and
 * records the print. CAHostRegistered is true only when the viewer could be created, and callers
 * check it before any other use. The print path runs PrintPZ and then RecordPrint. RecordPrint
 * logs in, gets the new count from the server and writes it into DYCS, DYSJ, the bound DataRow and
 * the account's receipt file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Util;
using HWPostil;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 电子缴款凭证：在版式文件阅读控件中显示凭证文件（收件箱目录中的 FileName）并打印。
	/// 打印后向服务器取本次的打印次数（HttpClient.Print），记入凭证行（DataRow 的 DYCS、DYSJ）并
	/// 保存凭证文件（Account.SerializePZFile）。阅读控件建不起来时 CAHostRegistered 为 false，
	/// 调用者不打开本窗体。
	/// </summary>
	public class FormPZ : Form
	{
		private HWPostilControl postil;
		private Label labelPrint;
		private Button buttonPrint;
		private Button buttonClose;

		/// <summary>版式文件阅读控件可用</summary>
		public bool CAHostRegistered;
		/// <summary>凭证文件名（帐户收件箱目录中）</summary>
		public string FileName = string.Empty;
		/// <summary>打印次数</summary>
		public int DYCS;
		/// <summary>最后打印时间</summary>
		public DateTime DYSJ;
		/// <summary>凭证列表中的行</summary>
		public DataRow DataRow;
		/// <summary>凭证所属帐户，缺省为当前帐户</summary>
		public Account Account;

		public FormPZ()
		{
			InitializeComponent();
			Account = Manager.Manager.GetManagerInstance().CurrentAccount;
			try
			{
				// If creating the viewer throws, postil stays null and CAHostRegistered stays
				// false, so LoadPZ and PrintPZ must not be called on this instance.
				postil = new HWPostilControl();
				postil.Dock = DockStyle.Fill;
				Controls.Add(postil);
				// At the front of the z-order the viewer is docked last, so Fill takes only the
				// space the bottom panel leaves.
				postil.BringToFront();
				CAHostRegistered = true;
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				MessageBox.Show("没有安装电子缴款凭证阅读控件，无法打开电子缴款凭证！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Opening waits for Load so that the FileName, Account and DYCS a caller sets after
			// construction are the ones used.
			Load += new EventHandler(FormPZ_Load);
		}

		private void InitializeComponent()
		{
			Panel panelBottom = new Panel();
			this.labelPrint = new Label();
			this.buttonPrint = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Size = new Size(700, 40);
			this.labelPrint.Location = new Point(12, 12);
			this.labelPrint.Size = new Size(440, 20);
			this.labelPrint.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			this.buttonPrint.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			this.buttonPrint.Location = new Point(532, 8);
			this.buttonPrint.Text = "打印(&P)";
			this.buttonPrint.Click += new EventHandler(buttonPrint_Click);
			this.buttonClose.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(613, 8);
			this.buttonClose.Text = "关闭(&C)";
			panelBottom.Controls.Add(this.labelPrint);
			panelBottom.Controls.Add(this.buttonPrint);
			panelBottom.Controls.Add(this.buttonClose);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(700, 500);
			this.Controls.Add(panelBottom);
			this.MinimizeBox = false;
			this.Name = "FormPZ";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "电子缴款凭证";
			this.ResumeLayout(false);
		}

		private void FormPZ_Load(object sender, EventArgs e)
		{
			if(!LoadPZ())
				MessageBox.Show(this, "无法打开电子缴款凭证：" + FileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			ShowPrintParameters();
		}

		/// <summary>在阅读控件中打开凭证文件</summary>
		public bool LoadPZ()
		{
			// A nonzero result from LoadFile counts as opened.
			return postil.LoadFile(Path.Combine(Account.ReceivedDirectory, FileName)) != 0;
		}

		private void ShowPrintParameters()
		{
			// With DYCS 3 the label shows three prints and the DYSJ time; DYCS 0 or less shows not
			// printed.
			labelPrint.Text = DYCS > 0 ? "已打印" + DYCS + "次，最后打印时间：" + DYSJ.ToString("yyyy-MM-dd HH:mm:ss") : "未打印";
		}

		/// <summary>凭证号码</summary>
		private string PZHM
		{
			get
			{
				string pzhm = DataRow == null ? null : DataRow["PZHM"] as string;
				// A null, empty or non-string PZHM falls back to HZHM; with no DataRow the number
				// is null.
				return pzhm != null && pzhm.Length > 0 ? pzhm : (DataRow == null ? null : DataRow["HZHM"] as string);
			}
		}

		/// <summary>
		/// 记录一次打印：登录，向服务器取本次的打印次数，记入凭证行并保存凭证文件。返回不能打印的
		/// 原因；可以打印时为 null。
		/// </summary>
		public string RecordPrint()
		{
			string answer;
			try
			{
				LoginProgress login = FormZenmetorSendProgress.Login(Account, this, null);
				if(!login.LoginFlag)
					return login.LoginProgressMessage;
				answer = Manager.Manager.GetManagerInstance().HttpClient.Print(Account.Dzbszhh, Account.Nsrsbm, PZHM);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("打印电子缴款凭证：" + ex.ToString());
				return ex.Message;
			}
			XmlDocument doc = new XmlDocument();
			// A null resolver keeps LoadXml from fetching any external DTD or entity the answer
			// names.
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(answer);
			}
			catch(XmlException)
			{
				// An answer that is not XML is itself returned as the reason.
				return answer;
			}
			string cwxx = StaticLib.DereializeElement(doc.DocumentElement, "CWXX");
			if(cwxx != null && cwxx.Length > 0)
				return cwxx;
			// The count is the one the server sends, not the local DYCS plus one; DYSJ is the
			// local clock time.
			DYCS = StaticLib.ToInt(StaticLib.DereializeElement(doc.DocumentElement, "DYCS"));
			DYSJ = DateTime.Now;
			if(DataRow != null)
			{
				DataRow["DYCS"] = DYCS;
				DataRow["DYSJ"] = DYSJ;
			}
			Account.SerializePZFile();
			return null;
		}

		/// <summary>打印（showDialog 时先选打印机），打印了才记录打印次数：返回没有打印或没有记录的原因，都做了为 null</summary>
		public string PrintPZ(bool showDialog)
		{
			try
			{
				// The second argument is 1 to show the printer dialog and 0 to print at once; a
				// zero result means nothing printed, so nothing is recorded.
				if(postil.PrintDoc(0, showDialog ? 1 : 0) == 0)
					return "没有打印";
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("打印电子缴款凭证：" + ex.ToString());
				return "打印失败：" + ex.Message;
			}
			return RecordPrint();
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			if((Account.Password == null || Account.Password.Length == 0) && !FormAccountPassword.ValidateCAPassword(Account, this, true))
				return;
			Cursor = Cursors.WaitCursor;
			string error = PrintPZ(true);
			Cursor = Cursors.Default;
			ShowPrintParameters();
			if(error != null)
				MessageBox.Show(this, error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
