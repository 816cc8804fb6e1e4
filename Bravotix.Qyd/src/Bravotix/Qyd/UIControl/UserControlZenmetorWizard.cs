/*
 * Presents four clickable tiles for the steps of a filing workflow, each with an image, index and
 * tooltip, and raises a matching public event when a tile is clicked while an account is current.
 * UpdateAccountData reads the current account and the data set from the manager singleton. It then
 * marks the first three tiles finished from the account's sent and received status and from the
 * to-send list rows. The fourth tile's finished state is only ever set to false. Tile states
 * change only when UpdateAccountData runs, so hosts call it after the current account changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlZenmetorWizard : System.Windows.Forms.UserControl
	{
		#region private member variables

		/// <summary>
		/// These three flags are recomputed by UpdateAccountData. Setting them through the public
		/// properties doesn't redraw the tiles, and the next update overwrites them.
		/// </summary>
		private bool tianxieFlag;
		private bool sentFlag;
		private ControlMetroItem panelToSend;
		private ControlMetroItem panelSent;
		private ControlMetroItem panelReceive;
		private ControlMetroItem panelPZ;
		private bool receivedFlag;

		private Font fontmark;
		private Font truefontmark;
		#endregion

		#region event definition
		/// <summary>
		/// Each event is raised only while a current account exists, with the clicked tile as
		/// sender.
		/// </summary>
		public event EventHandler OnTianXieZenmetor ;
		public event EventHandler OnSendZenmetor ;
		public event EventHandler OnReceiveHZ ;
		public event EventHandler OnDownPZ ;
		#endregion


		private System.ComponentModel.Container components = null;

		public UserControlZenmetorWizard()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			// This setup runs after InitializeComponent because the tiles exist only once it has
			// run.
			this.panelToSend.Image = Resources.Wizard1;
			this.panelSent.Image = Resources.Wizard2;
			this.panelReceive.Image = Resources.Wizard3;
			this.panelPZ.Image = Resources.Wizard4;

			panelToSend.Index = 1;
			panelSent.Index = 2;
			panelReceive.Index = 3;
			panelPZ.Index = 4;

			panelToSend.CreateBackGroundImage();
			panelSent.CreateBackGroundImage();
			panelReceive.CreateBackGroundImage();
			panelPZ.CreateBackGroundImage();

			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip(panelToSend,"将报表添加到发件箱");	
			toolTip.SetToolTip(panelSent,"发送发件箱中的申报表");		
			toolTip.SetToolTip(panelReceive,"收取税务机关返回的申报回执和扣款回执");		
			toolTip.SetToolTip(panelPZ,"打印银行的税款扣款凭证");		
			
			panelToSend.Click +=new EventHandler(panelToSend_Click);		
			panelSent.Click +=new EventHandler(panelSent_Click);		
			panelReceive.Click +=new EventHandler(panelReceive_Click);		
			panelPZ.Click +=new EventHandler(panelPZ_Click);		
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
			this.panelToSend = new ControlMetroItem();
			this.panelSent = new ControlMetroItem();
			this.panelReceive = new ControlMetroItem();
			this.panelPZ = new ControlMetroItem();
			this.SuspendLayout();
			// 
			// panelToSend
			// 
			this.panelToSend.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelToSend.Down = false;
			this.panelToSend.Finished = false;
			this.panelToSend.Hover = false;
			this.panelToSend.Location = new System.Drawing.Point(24, 24);
			this.panelToSend.Name = "panelToSend";
			this.panelToSend.Size = new System.Drawing.Size(100, 100);
			this.panelToSend.TabIndex = 0;
			// 
			// panelSent
			// 
			this.panelSent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelSent.Down = false;
			this.panelSent.Finished = false;
			this.panelSent.Hover = false;
			this.panelSent.Location = new System.Drawing.Point(145, 24);
			this.panelSent.Name = "panelSent";
			this.panelSent.Size = new System.Drawing.Size(100, 100);
			this.panelSent.TabIndex = 1;
			// 
			// panelReceive
			// 
			this.panelReceive.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelReceive.Down = false;
			this.panelReceive.Finished = false;
			this.panelReceive.Hover = false;
			this.panelReceive.Location = new System.Drawing.Point(24, 137);
			this.panelReceive.Name = "panelReceive";
			this.panelReceive.Size = new System.Drawing.Size(100, 100);
			this.panelReceive.TabIndex = 2;
			// 
			// panelPZ
			// 
			this.panelPZ.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelPZ.Down = false;
			this.panelPZ.Finished = false;
			this.panelPZ.Hover = false;
			this.panelPZ.Location = new System.Drawing.Point(145, 137);
			this.panelPZ.Name = "panelPZ";
			this.panelPZ.Size = new System.Drawing.Size(100, 100);
			this.panelPZ.TabIndex = 3;
			// 
			// UserControlZenmetorWizard
			// 
			this.Controls.Add(this.panelPZ);
			this.Controls.Add(this.panelReceive);
			this.Controls.Add(this.panelToSend);
			this.Controls.Add(this.panelSent);
			this.Name = "UserControlZenmetorWizard";
			this.Size = new System.Drawing.Size(274, 266);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlZenmetorWizard_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		#region private property

		/// <summary>
		/// Read from the manager singleton on every access, so handlers and updates always see
		/// whichever account is current at that moment.
		/// </summary>
		private Account account
		{
			get 
			{ 
				return Manager.Manager.GetManagerInstance().CurrentAccount ; 
			}
		}

		private DataSetManager datasetManager
		{
			get 
			{ 
				return Manager.Manager.GetManagerInstance().DataSetManager ; 
			}
		}

		public bool TianxieFlag
		{
			get{return tianxieFlag;}
			set{tianxieFlag = value;}
		}
	
		public bool SentFlag
		{
			get{return sentFlag;}
			set{sentFlag = value;}
		}

		public bool ReceivedFlag
		{
			get{return receivedFlag;}
			set{receivedFlag = value;}
		}

		#endregion

		#region public method
		public void UpdateAccountData()
		{
			// With no account, all tiles are cleared and use the default cursor. Click handlers
			// also stay silent then.
			if(account == null)
			{
				this.panelToSend.Finished = false;
				this.panelSent.Finished = false;
				this.panelReceive.Finished = false;
				this.panelPZ.Finished = false;
				panelToSend.Cursor = panelSent.Cursor = panelReceive.Cursor = panelPZ.Cursor = Cursors.Default;
			}
			else
			{
				panelToSend.Cursor = panelSent.Cursor = panelReceive.Cursor = panelPZ.Cursor = Cursors.Hand;

				// Once the account reports as sent, the fill-in step counts as done without
				// checking the to-send list.
				this.sentFlag = account.IsZenmetorSent();
				if(sentFlag)
					this.tianxieFlag = true;
				else
				{
					// Builds "Dzbszhh='<account value>' AND " followed by StaticLib's month filter
					// on column SBNY for the account's SBNY.
					string filter = "Dzbszhh='" + account.Dzbszhh + "' AND " + 
												StaticLib.GetMonthFilterString("SBNY",account.SBNY);
					System.Data.DataRow[] rows = datasetManager.DataTableToSendList.Select(filter);

					// Any matching row in the to-send table marks the fill-in step as finished,
					// whatever its other contents.
					tianxieFlag = (rows.Length > 0);
				}

				receivedFlag = account.IsHZReceived();
				
				// panelPZ.Finished is not set here, so it stays false for a current account.
				this.panelToSend.Finished = tianxieFlag;
				this.panelSent.Finished = sentFlag;
				this.panelReceive.Finished = receivedFlag;
			}
		}
		#endregion

		#region private method
		private void UserControlZenmetorWizard_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}
		#endregion

		#region event handler

		/// <summary>
		/// All four click handlers follow the same rule. They forward the click only when an
		/// account is current and the event has subscribers, which avoids invoking a null delegate.
		/// </summary>
		private void panelToSend_Click(object sender, EventArgs e)
		{
			if(account!=null && OnTianXieZenmetor != null)
				OnTianXieZenmetor(sender, e);
		}

		private void panelSent_Click(object sender, EventArgs e)
		{
			if(account!=null && OnSendZenmetor != null)
				OnSendZenmetor(sender, e);
		}

		private void panelReceive_Click(object sender, EventArgs e)
		{
			if(account!=null && OnReceiveHZ != null)
				OnReceiveHZ(sender,e);
		}

		private void panelPZ_Click(object sender, EventArgs e)
		{
			if(account!=null && OnDownPZ != null)
				OnDownPZ(sender, e);
		}
		#endregion

	}
}
