/*
 * A Windows Forms control that shows one account: a header strip painted with the account name,
 * account number and service phone and company, and a content panel holding a to-send list on top
 * with received and sent panes side by side below. The constructor builds and wires the three
 * child controls and picks tighter margins on short screens. LoadAccountData refreshes the
 * children when the current account number changes and measures the contact lines that the header
 * paint right-aligns. Resizing the content panel shares height between the top list and the bottom
 * pair within fixed limits. Child events are re-raised as this control's own events, some after
 * copying a value into a public field for listeners to read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl {
	public class UserControlAccount : System.Windows.Forms.UserControl, IAccountControl {
		private ControlTitlePanel panelTop;
		private ControlGradientPanel panelContent;

		UserControlToSend userControlToSend;
		UserControlReceived userControlReceived;
		UserControlSent userControlSent;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Vertical pixel gaps above the to-send list, between the rows, and below the bottom pair.
		/// </summary>
		int marginTop = 24, marginBottom = 52, marginMiddle = 16;

		Font titleFont;
		SolidBrush titleBrush;

		/// <summary>
		/// Account number last loaded, compared in LoadAccountData to skip reloading the same
		/// account.
		/// </summary>
		string currentZHH = string.Empty;
		string phone = string.Empty, company = string.Empty;
		/// <summary>
		/// Measured sizes of the phone and company lines; the header paint uses them to place both
		/// lines at its bottom right.
		/// </summary>
		SizeF size1, size2;
		float maxWidth = 20.0f;

		/// <summary>
		/// Height limits: the to-send list never shrinks below 280, and the received and sent pair
		/// stays between 150 and 250.
		/// </summary>
		int minHeight2Send = 280, minHeightSent = 150, maxHeightSent = 250;

		public UserControlAccount() {
			InitializeComponent();

			userControlToSend = new UserControlToSend();
			userControlReceived = new UserControlReceived();
			userControlSent = new UserControlSent();

			panelContent.Controls.Add(userControlToSend);
			panelContent.Controls.Add(userControlReceived);
			panelContent.Controls.Add(userControlSent);

			// On screens under 1000 pixels tall all margins drop to 8 and the bottom pair's cap to
			// 180.
			if (Screen.PrimaryScreen.Bounds.Height < 1000) {
				marginBottom = marginMiddle = marginTop = 8;
				maxHeightSent = 180;
			}

			userControlSent.OnBrowseSentByMonth += new EventHandler
				(userControlSent_OnBrowseSentByMonth);
			userControlSent.OnBrowseSent += new EventHandler
				(userControlSent_OnBrowseSent);

			userControlReceived.OnReceiveHzClicked += new EventHandler
				(userControlReceived_OnReceiveHzClicked);
			userControlReceived.OnReceivedBoxClicked += new EventHandler
				(userControlReceived_OnReceivedBoxClicked);

			userControlToSend.OnTianjbb += new EventHandler
				(userControlToSend_OnTianjbb);
			userControlToSend.OnEditZenmetor += new EventHandler
				(userControlToSend_OnEditZenmetor);
			userControlToSend.OnBrowseToSend += new EventHandler
				(userControlToSend_OnBrowseToSend);

			// Only these two start at the left margin; the sent pane's Left is set in
			// panelContent_Resize.
			userControlToSend.Left =
				userControlReceived.Left = 48;

			userControlReceived.Height =
				userControlSent.Height = maxHeightSent;

			userControlToSend.Top = marginTop;
			// The to-send list takes what remains above the pair, e.g. a 776-pixel panel with
			// default margins gives 776-24-16-52-250 = 434.
			userControlToSend.Height = panelContent.Height - marginTop - marginMiddle - marginBottom - maxHeightSent;

			userControlReceived.Top =
				userControlSent.Top = panelContent.Height - maxHeightSent - marginBottom;

			panelContent.Resize += new EventHandler(panelContent_Resize);

			titleFont = new Font(Font.FontFamily.Name, 11.0f, FontStyle.Bold,
				GraphicsUnit.Point);
			titleBrush = new SolidBrush(Color.FromArgb(43, 76, 102));
		}

		#region 向外提供的方法
		public void RefreshToSend() {
			userControlToSend.UpdateToSendRows();
		}
		#endregion

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}

				// The title font and brush are created in the constructor and released here.
				titleFont.Dispose();
				titleBrush.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.panelTop = new Bravotix.Qyd.UIControl.ControlTitlePanel();
			this.panelContent = new Bravotix.Qyd.UIControl.ControlGradientPanel();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(1264, 48);
			this.panelTop.TabIndex = 0;
			this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTop_Paint);
			// 
			// panelContent
			// 
			this.panelContent.BackColor = System.Drawing.Color.Transparent;
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.DockPadding.Bottom = 52;
			this.panelContent.DockPadding.Left = 48;
			this.panelContent.DockPadding.Right = 48;
			this.panelContent.DockPadding.Top = 24;
			this.panelContent.Location = new System.Drawing.Point(0, 56);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(1264, 776);
			this.panelContent.TabIndex = 1;
			// 
			// UserControlAccount
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panelTop);
			this.Name = "UserControlAccount";
			this.Size = new System.Drawing.Size(1264, 832);
			this.ResumeLayout(false);
		}
		#endregion

		Manager.Manager manager {
			get {
				return Manager.Manager.GetManagerInstance();
			}
		}

		/// <summary>
		/// Read from the manager on every access, so painting always shows whichever account is
		/// current.
		/// </summary>
		Account account {
			get {
				return manager.CurrentAccount;
			}
		}

		public void LoadAccountData() {
			// Returns early for the account already loaded, so repeated calls do not reload the
			// child controls.
			if(currentZHH == account.Dzbszhh)
				return;
			currentZHH = account.Dzbszhh;
			userControlToSend.LoadAccountData();
			userControlReceived.LoadAccountData();
			userControlSent.LoadAccountData();

			phone = "咨询服务热线电话：";
			company = "服务公司：";
			// Without WZ the two lines keep only their label prefixes.
			if(account.WZ != null) {
				phone += account.WZ.RXDH;
				company += account.WZ.WZMC;
			}

			size1 = System.Drawing.Graphics.FromHwnd(this.Handle).MeasureString(phone, this.Font);
			size2 = System.Drawing.Graphics.FromHwnd(this.Handle).MeasureString(company, this.Font);
			// The header column is the wider line plus 16, e.g. widths 120 and 150 give 166.
			maxWidth = size1.Width > size2.Width ? size1.Width : size2.Width;
			maxWidth += 16.0f;

			panelTop.Invalidate();
		}

		private void panelTop_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;

			// Name in the bold title font with the account number below it; phone and company are
			// stacked at the right, company above phone.
			e.Graphics.DrawString(account.AccountName, titleFont, titleBrush,
				new RectangleF(36.0f, 8.0f, this.Width - 36, 48.0f), sf);
			e.Graphics.DrawString(account.Dzbszhh, this.Font, titleBrush,
				new RectangleF(36.0f, 24.0f, this.Width - 36, 23.0f), sf);
			e.Graphics.DrawString(phone, this.Font, titleBrush,
				panelTop.Width - 36 - 48 - maxWidth,
				panelTop.Height - size2.Height - 2.0f);
			e.Graphics.DrawString(company, this.Font, titleBrush,
				panelTop.Width - 36 - 48 - maxWidth,
				panelTop.Height - size2.Height - size1.Height - 4.0f);
		}

		private void panelContent_Resize(object sender, System.EventArgs e) {
			// With default limits the panel must be at least 280+150+24+16+52 = 522 tall before
			// heights are redistributed.
			if(panelContent.Height <
				minHeightSent + minHeight2Send
				+ marginBottom + marginMiddle + marginTop)
				return ;

			// Spare height: positive when the panel grew beyond the current layout, negative when
			// it shrank.
			int delta = panelContent.Height
				- userControlSent.Height - userControlToSend.Height
				- marginMiddle - marginTop - marginBottom;

			bool allInPlace = false;

			// Growth goes to the bottom pair first until it reaches its cap, then to the to-send
			// list.
			if(delta > 0) {
				if(userControlSent.Height < maxHeightSent) {
					if(userControlSent.Height + delta <= maxHeightSent)
						userControlReceived.Height =
							userControlSent.Height = userControlReceived.Height + delta;
					else {
						userControlReceived.Height =
							userControlSent.Height = maxHeightSent;

						userControlToSend.Height = panelContent.Height
							- userControlReceived.Top
							- marginMiddle - marginTop;

						allInPlace = true;
					}
				} else {
					userControlToSend.Height += delta;
					allInPlace = true;
				}
			} else if(delta < 0) {
				// Shrinking takes from the to-send list down to 280, then from the pair down to
				// 150; e.g. a 400-tall list with delta -150 stops at 280 and passes -30 on to the
				// pair.
				if(userControlToSend.Height > minHeight2Send) {
					if(userControlToSend.Height + delta >= minHeight2Send) {
						userControlToSend.Height += delta;
						delta = 0;
					} else {
						delta += userControlToSend.Height - minHeight2Send;
						userControlToSend.Height = minHeight2Send;
					}

					allInPlace = true;
				}

				if(delta < 0)
					if( userControlReceived.Height > minHeightSent ) {
						if( userControlReceived.Height + delta >= minHeightSent )
							userControlReceived.Height =
								userControlSent.Height = userControlReceived.Height + delta;
						else userControlReceived.Height =
								 userControlSent.Height = minHeightSent;
					}
				}

			// After the to-send height changes, the pair is moved to sit one middle margin below
			// it.
			if(allInPlace) {
				userControlReceived.Top =
					userControlSent.Top =
					userControlToSend.Bottom + marginMiddle;
			}

			// 96 is the 48-pixel left and right margins; e.g. width 1264 gives a 1168-wide list
			// and two 576-wide panes, sent starting at 640 for a 16-pixel gap.
			int w = panelContent.Width - 96;
			if(w > 16 && userControlToSend.Width != w) {
				userControlToSend.Width = w;
				userControlSent.Left = panelContent.Width / 2 + 8;
				userControlReceived.Width = userControlSent.Width = w / 2 - 8;
			}
		}

		public void UpdateToSendRows() {
			userControlToSend.UpdateToSendRows();
		}

		/// <summary>
		/// Reloads the received pane directly, without the account-number check in LoadAccountData.
		/// </summary>
		public void UpdateReceived() {
			userControlReceived.LoadAccountData();
		}

		public event EventHandler OnNewZenmetor;

		public event EventHandler OnEditZenmetor;
		public string SBXMDM;

		/// <summary>
		/// The child's OnTianjbb is re-raised as OnNewZenmetor.
		/// </summary>
		private void userControlToSend_OnTianjbb(object sender, System.EventArgs e) {
			if(OnNewZenmetor != null)
				OnNewZenmetor(sender, e);
		}

		private void userControlToSend_OnEditZenmetor(object sender, System.EventArgs e) {
			// The sender must be a UserControlToSendItem; its SBXMDM is stored so OnEditZenmetor
			// listeners can read which item was chosen.
			SBXMDM = (sender as UserControlToSendItem).SBXMDM;
			if(OnEditZenmetor != null)
				OnEditZenmetor(sender, e);
		}

		public event EventHandler OnReceiveHZ;

		private void userControlReceived_OnReceiveHzClicked(object sender, EventArgs e) {
			if(OnReceiveHZ != null) {
				OnReceiveHZ(sender, e);
			}
		}

		public event EventHandler OnBrowseSent;
		public event EventHandler OnBrowseSentByMonth;
		public event EventHandler OnBrowseReceived;
		public event EventHandler OnBrowseToSend;
		public DateTime SentMonth;

		private void userControlSent_OnBrowseSent(object sender, System.EventArgs e) {
			if(OnBrowseSent != null)
				OnBrowseSent(sender, e);
		}

		private void userControlSent_OnBrowseSentByMonth(object sender, System.EventArgs e) {
			// The chosen month is copied before raising, so handlers read it from SentMonth.
			SentMonth = userControlSent.SBNY;
			if(OnBrowseSentByMonth != null)
				OnBrowseSentByMonth(sender, e);
		}

		private void userControlReceived_OnReceivedBoxClicked(object sender, System.EventArgs e) {
			if(OnBrowseReceived != null)
				OnBrowseReceived(sender, e);
		}

		private void userControlToSend_OnBrowseToSend(object sender, System.EventArgs e) {
			if(OnBrowseToSend != null) OnBrowseToSend(sender, e);
		}
	}
}
