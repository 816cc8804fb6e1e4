using System;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using Message = agsXMPP.protocol.client.Message;
using VelvaTo.Messenger;

namespace Bravotix.Qyd.UIForm.TE
{
	/// <summary>
	/// 在线客服提示窗：a small window above the taskbar's corner, on the messenger's own thread,
	/// once the messenger has logged in. 咨询 opens a conversation with the service group of the
	/// account's tax office (TEConnection.GroupID) in FormTEMessenger; while it is open (Chatting)
	/// the messages that come in go to it. ShowClose offers a button that hides the window;
	/// ExitThread (on this window's thread) ends the thread's message loop.
	/// </summary>
	public class FormTE : Form
	{
		private Label labelTitle;
		private Label labelMessage;
		private Button buttonChat;
		private Button buttonClose;
		private FormTEMessenger chatForm;

		/// <summary>纳税人正在与客服对话</summary>
		public static bool Chatting;

		public FormTE()
		{
			labelTitle = new Label();
			labelMessage = new Label();
			buttonChat = new Button();
			buttonClose = new Button();
			SuspendLayout();
			labelTitle.BackColor = Color.FromArgb(77, 99, 132);
			labelTitle.Dock = DockStyle.Top;
			labelTitle.ForeColor = Color.White;
			labelTitle.Height = 22;
			labelTitle.Text = " 在线客服";
			labelTitle.TextAlign = ContentAlignment.MiddleLeft;
			labelMessage.Location = new Point(8, 30);
			labelMessage.Size = new Size(204, 36);
			labelMessage.Text = "有问题请咨询在线客服。";
			buttonChat.Location = new Point(56, 70);
			buttonChat.Text = "咨询(&Z)";
			buttonChat.Click += new EventHandler(buttonChat_Click);
			buttonClose.Location = new Point(137, 70);
			buttonClose.Text = "关闭";
			buttonClose.Visible = false;
			buttonClose.Click += new EventHandler(buttonClose_Click);
			BackColor = Color.White;
			ClientSize = new Size(220, 102);
			Controls.AddRange(new Control[] { labelMessage, buttonChat, buttonClose, labelTitle });
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "FormTE";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "在线客服";
			ResumeLayout(false);
		}

		/// <summary>是否可以关闭提示窗</summary>
		public bool ShowClose
		{
			get { return buttonClose.Visible; }
			set { buttonClose.Visible = value; }
		}

		/// <summary>放在屏幕右下角（任务栏之上）</summary>
		public void ShowAsTaskBarNotifier()
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Right - Width - 4, area.Bottom - Height - 4);
		}

		/// <summary>结束提示窗所在线程的消息循环</summary>
		public void ExitThread()
		{
			if(chatForm != null && !chatForm.IsDisposed)
				chatForm.Close();
			Application.ExitThread();
		}

		private void buttonChat_Click(object sender, EventArgs e)
		{
			if(Chatting)
			{
				chatForm.Activate();
				return;
			}
			string host = new Uri(Bravotix.Qyd.Manager.Manager.GetManagerInstance().TEServer).Host;
			chatForm = new FormTEMessenger();
			chatForm.TEChat = TEConnection.Instance.TEChatOpen(new Jid(TEConnection.GroupID, host, null));
			chatForm.ChatInSession = true;
			MessageHandler handler = new MessageHandler(connection_OnMessage);
			TEConnection.Instance.OnMessage += handler;
			Chatting = true;
			try
			{
				chatForm.ShowDialog(this);
			}
			finally
			{
				Chatting = false;
				TEConnection.Instance.OnMessage -= handler;
				chatForm.Dispose();
				chatForm = null;
			}
		}

		private void connection_OnMessage(object sender, Message msg)
		{
			if(msg.Content == "input_changed" || msg.Content == "affirm" || msg is VelvaTo.Messenger.protocol.TE.RsMessage)
				return;
			FormTEMessenger form = chatForm;
			if(form != null && !form.IsDisposed)
				form.ProcessMessage(msg);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Hide();
		}
	}
}
