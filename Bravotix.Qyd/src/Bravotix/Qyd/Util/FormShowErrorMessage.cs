/*
 * Modal error dialog that shows an optional error code and a message, sizes itself to the text,
 * and offers help. The help button and F1 both run ShowHelp, which looks ErrorId up in
 * ErrorMessageBox.ErrorMessageList and opens FormHelpInfo with the matching XML. When
 * ErrorMessageBox.ShowTEButton is on and ID is "04", the button instead sends the dialog text
 * through StaticLib.Instance.SendTEMessage. ErrorId, ErrorMessage and ID must be set before the
 * form loads.
 */
namespace Bravotix.Qyd.Util
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Threading;

	/// <summary>
	/// FormShowErrorMessage 的摘要说明。
	/// </summary>
	public class FormShowErrorMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private string errerId;
		private string errerMessage;
		private System.Windows.Forms.Button buttonHelp;
		private System.ComponentModel.IContainer components;

		public string ErrorId
		{
			get{return errerId;}
			set{errerId=value;}
		}

		public string ErrorMessage
		{
			get{return errerMessage;}
			set{errerMessage=value;}
		}
        /// <summary>
        /// 错误标识
        /// </summary>
        public string ID = string.Empty;

		public FormShowErrorMessage()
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
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormShowErrorMessage));
			this.buttonOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOk.Location = new System.Drawing.Point(120, 67);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 24);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "确定";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// label1
			// 
			this.label1.ImageIndex = 2;
			this.label1.ImageList = this.imageList1;
			this.label1.Location = new System.Drawing.Point(32, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 48);
			this.label1.TabIndex = 1;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location = new System.Drawing.Point(88, 24);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(288, 32);
			this.richTextBox1.TabIndex = 2;
			this.richTextBox1.Text = "richTextBox1richTextBox1richTextBox1richTextBox1";
			this.richTextBox1.SizeChanged += new System.EventHandler(this.richTextBox1_SizeChanged);
			this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonHelp.Location = new System.Drawing.Point(207, 67);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(80, 24);
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Text = "帮助";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FormShowErrorMessage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(402, 103);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOk);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormShowErrorMessage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "错误提示";
			this.Load += new System.EventHandler(this.FormShowErrorMessage_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormShowErrorMessage_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormShowErrorMessage_Load(object sender, System.EventArgs e)
		{
			richTextBox1.Focus();
			string msg = "错误信息："+ErrorMessage;
			if(ErrorId != null && ErrorId.Length > 0)
				msg = "错误代码：" + ErrorId + "\r\n" + msg;

			richTextBox1.Text = msg;
						
			//算一下行数
			int lineNum = richTextBox1.Lines.Length - 1;
			int width = 0;

			IntPtr handle;
			handle = this.Handle;
			System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(handle);
			int extraLine = 0;

			//处理自动换行的影响高度的问题
			int s_w =  Screen.PrimaryScreen.Bounds.Width-300;
			// A line wider than the screen width less 300 px is counted as wrapped. With a 1280 px
			// screen the limit is 980, so a line measuring 2100 px adds 2100/980 = 2 extra lines
			// and caps the width at 980. Otherwise width tracks the widest line.
			for(int i=0;i<richTextBox1.Lines.Length;i++)
			{

				System.Drawing.SizeF sf = g.MeasureString(richTextBox1.Lines[i],(Font)richTextBox1.Font);
				int w = (int)sf.Width;
				if(w > s_w)
				{
					//处理有换行影响的
					extraLine +=  w / s_w;
					width = s_w;
				}
				else
				{
					if(width < w)
						width = w;
				}
					
			}


			// lineNum leaves out the first line, which the designed height already holds. Each
			// further or wrapped line adds one font height, and the total is capped at the screen
			// height less 64.
			this.Width = width + 130;
			//重新算高度
			this.Height += (lineNum+extraLine) * richTextBox1.Font.Height;
			if(this.Height > Screen.PrimaryScreen.Bounds.Height - 64)
				this.Height = Screen.PrimaryScreen.Bounds.Height - 64;

			//居中算位置
			this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width)/2;
			this.Top = (Screen.PrimaryScreen.Bounds.Height- this.Height)/2;

			//如果是消息联单提示
			if(ErrorMessageBox.ShowTEButton && ID == "04")
			{
				this.buttonHelp.Text = "联系在线客服";
				this.buttonHelp.Width = 100;
			}


		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void FormShowErrorMessage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void richTextBox1_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			// Links in the message are opened by starting Internet Explorer with the link text as
			// its argument.
			Process.Start("IExplore.exe",e.LinkText);
		}

		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			if ( keyData == Keys.F1 )
			{
				// F1 opens help and is still passed to the base class, so other handling of the
				// key continues.
				this.ShowHelp();
			}
			// pass to the base class for processing
			return base.ProcessCmdKey(ref msg, keyData);
			
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{

			if(ErrorMessageBox.ShowTEButton && ID == "04")
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				StaticLib.Instance.SendTEMessage(richTextBox1.Text);
				// The UI thread sleeps 500 ms so the wait cursor stays visible after the send
				// returns.
				System.Threading.Thread.Sleep(500);
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			else
				ShowHelp();

		}

		private void ShowHelp() 
		{
			string xmlMsg = "";
			bool isXml = false;
			// A missing list, an empty ErrorId or an unknown id leaves isXml false, so
			// FormHelpInfo shows its not-found page.
			if(ErrorMessageBox.ErrorMessageList != null && ErrorId != null && ErrorId.Length > 0)
			{
				string xml = (string)ErrorMessageBox.ErrorMessageList[ErrorId];
				if(xml != null && xml.Length > 0)
				{
					xmlMsg = xml;
					isXml = true;
				}
			}
			FormHelpInfo frm = new FormHelpInfo();
			// The help window's left edge sits at this dialog's horizontal centre, and its
			// vertical centre matches the dialog's.
			frm.Location = new Point(Left+Width/2, Top+Height/2 - frm.Height/2);
			frm.IsXml = isXml;
			frm.XmlString = xmlMsg;
			frm.ShowDialog();
		}

		private void richTextBox1_SizeChanged(object sender, System.EventArgs e)
		{
			// When the box's outer height differs from its client height, the form grows by one
			// font line and is re-centred vertically.
			if(richTextBox1.Bounds.Height != richTextBox1.ClientSize.Height)
			{
				this.Height += richTextBox1.Font.Height;
				//居中算位置
				this.Top = (Screen.PrimaryScreen.Bounds.Height- this.Height)/2;
			}

		}

	}
}
