using System;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP.protocol.client;
using Message = agsXMPP.protocol.client.Message;
using VelvaTo.Messenger;

namespace Bravotix.Qyd.UIForm.TE
{
	/// <summary>
	/// 在线客服对话：one conversation with the service (TEChat, over TEConnection): the messages of
	/// both sides, and a box to write and send. ProcessMessage adds a message that came in (from any
	/// thread). ChatInSession is true when the taxpayer opened the conversation, false when a message
	/// from the service opened it.
	/// </summary>
	public class FormTEMessenger : Form
	{
		private TextBox textBoxHistory;
		private TextBox textBoxInput;
		private Button buttonSend;
		private Button buttonClose;
		private Panel panelInput;

		/// <summary>主窗口的句柄（主窗口加载时设置）</summary>
		public static IntPtr MainFormHandle;
		/// <summary>对话</summary>
		public TEChat TEChat;
		/// <summary>对话由纳税人发起</summary>
		public bool ChatInSession;

		private delegate void MessageDelegate(Message msg);

		public FormTEMessenger()
		{
			textBoxHistory = new TextBox();
			textBoxInput = new TextBox();
			buttonSend = new Button();
			buttonClose = new Button();
			panelInput = new Panel();
			SuspendLayout();
			// Under Mono a text box that scrolls while its handle is made on the messenger's thread waits
			// for an X event the main thread's open dialog (the notice board at start) takes, and the chat
			// never shows: it takes its final size at once, so the first message does not scroll it.
			textBoxHistory.Size = new Size(400, 252);
			textBoxHistory.Dock = DockStyle.Fill;
			textBoxHistory.Multiline = true;
			textBoxHistory.ReadOnly = true;
			textBoxHistory.ScrollBars = ScrollBars.Vertical;
			textBoxHistory.BackColor = Color.White;
			textBoxInput.Location = new Point(8, 8);
			textBoxInput.Multiline = true;
			textBoxInput.Size = new Size(300, 52);
			textBoxInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			buttonSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonSend.Location = new Point(316, 8);
			buttonSend.Text = "发送(&S)";
			buttonSend.Click += new EventHandler(buttonSend_Click);
			buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(316, 37);
			buttonClose.Text = "关闭(&C)";
			// The panel takes its width before its anchored controls join it, so they keep their places.
			panelInput.Size = new Size(400, 68);
			panelInput.Controls.AddRange(new Control[] { textBoxInput, buttonSend, buttonClose });
			panelInput.Dock = DockStyle.Bottom;
			panelInput.Height = 68;
			CancelButton = buttonClose;
			ClientSize = new Size(400, 320);
			Controls.Add(textBoxHistory);
			Controls.Add(panelInput);
			Name = "FormTEMessenger";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "在线客服";
			TopMost = true;
			Load += new EventHandler(FormTEMessenger_Load);
			ResumeLayout(false);
		}

		private void FormTEMessenger_Load(object sender, EventArgs e)
		{
			if(TEChat != null && TEChat.Peer != null)
				Text = "在线客服 - " + (ChatInSession ? "咨询" : TEChat.Peer.User);
			textBoxInput.Focus();
		}

		private void Append(string who, string text)
		{
			textBoxHistory.AppendText(who + "  " + DateTime.Now.ToString("HH:mm:ss") + Environment.NewLine + text + Environment.NewLine + Environment.NewLine);
		}

		/// <summary>显示收到的消息</summary>
		public void ProcessMessage(Message msg)
		{
			if(InvokeRequired)
			{
				BeginInvoke(new MessageDelegate(ProcessMessage), new object[] { msg });
				return;
			}
			if(msg == null || msg.Content == null || msg.Content.Length == 0)
				return;
			Append(msg.From == null ? "客服" : "客服 " + msg.From.User, msg.Content);
		}

		private void buttonSend_Click(object sender, EventArgs e)
		{
			string text = textBoxInput.Text.Trim();
			if(text.Length == 0 || TEChat == null)
				return;
			try
			{
				TEChat.SendMessage(text);
				Append("我", text);
				textBoxInput.Clear();
			}
			catch(Exception ex)
			{
				Bravotix.Qyd.Util.StaticLib.WriteLog(ex.ToString());
				MessageBox.Show(this, "消息发送失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			textBoxInput.Focus();
		}
	}
}
