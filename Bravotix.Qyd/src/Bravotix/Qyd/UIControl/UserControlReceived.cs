/*
 * Summary panel for the inbox of received receipts. LoadAccountData counts the rows of the
 * manager's received list that belong to the current account and writes three totals into labels.
 * The title strip is two picture boxes that share hover and click handlers through the onTitle
 * flag, so they act as one link raising OnReceivedBoxClicked. The pictureBox2 button raises
 * OnReceiveHzClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using System.Data;
using Bravotix.Qyd.Util;


namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// UserControlReceived 收件箱
	/// </summary>
	public class UserControlReceived : System.Windows.Forms.UserControl
	{
		#region workspace

		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Label labelBYCOUNT;
		private System.Windows.Forms.Label labelBYERRCOUNT;
		private System.Windows.Forms.Panel panel1;
		private ControlMetroImage pictureBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBoxTitleImage;
		private System.Windows.Forms.PictureBox pictureBoxTitle;
		private System.ComponentModel.Container components = null;

		#endregion

		#region UserControlReceived构造函数

		/// <summary>
		/// 收件箱
		/// </summary>
		public UserControlReceived()
		{			
			InitializeComponent();

			// pictureBox2 takes its normal and pressed images from the same index of the two
			// toolbar image sets, and a separate image for hover.
			pictureBox2.Image = Resources.ToolBarImages[4];
			pictureBox2.HoverImage = Resources.receiveH;
			pictureBox2.DownImage = Resources.ToolBarImagesD[4];
			pictureBox2.Click += new EventHandler(pictureBox2_Click);


			// Both title boxes share the move, leave and click handlers, so the hover state covers
			// them as a single link. Each box has its own Paint handler because they draw
			// different images.
			pictureBoxTitle.MouseMove += new MouseEventHandler(pictureBoxTitle_MouseMove);
			pictureBoxTitleImage.MouseMove += new MouseEventHandler(pictureBoxTitle_MouseMove);
			pictureBoxTitle.MouseLeave += new EventHandler(pictureBoxTitle_MouseLeave);
			pictureBoxTitleImage.MouseLeave += new EventHandler(pictureBoxTitle_MouseLeave);
			pictureBoxTitle.Paint += new PaintEventHandler(pictureBoxTitle_Paint);
			pictureBoxTitleImage.Paint += new PaintEventHandler(pictureBoxTitleImage_Paint);
			pictureBoxTitle.Click += new EventHandler(pictureBoxTitle_Click);
			pictureBoxTitleImage.Click += new EventHandler(pictureBoxTitle_Click);

		}

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion

		#region Generated Code

		private void InitializeComponent()
		{
			this.labelMessage = new System.Windows.Forms.Label();
			this.labelBYCOUNT = new System.Windows.Forms.Label();
			this.labelBYERRCOUNT = new System.Windows.Forms.Label();
			this.pictureBoxTitleImage = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new ControlMetroImage();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(99)), ((System.Byte)(132)));
			this.labelMessage.Location = new System.Drawing.Point(64, 72);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(224, 23);
			this.labelMessage.TabIndex = 1;
			// 
			// labelBYCOUNT
			// 
			this.labelBYCOUNT.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(99)), ((System.Byte)(132)));
			this.labelBYCOUNT.Location = new System.Drawing.Point(64, 96);
			this.labelBYCOUNT.Name = "labelBYCOUNT";
			this.labelBYCOUNT.Size = new System.Drawing.Size(224, 23);
			this.labelBYCOUNT.TabIndex = 5;
			// 
			// labelBYERRCOUNT
			// 
			this.labelBYERRCOUNT.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(99)), ((System.Byte)(132)));
			this.labelBYERRCOUNT.Location = new System.Drawing.Point(64, 120);
			this.labelBYERRCOUNT.Name = "labelBYERRCOUNT";
			this.labelBYERRCOUNT.Size = new System.Drawing.Size(224, 23);
			this.labelBYERRCOUNT.TabIndex = 6;
			// 
			// pictureBoxTitleImage
			// 
			this.pictureBoxTitleImage.Location = new System.Drawing.Point(24, 4);
			this.pictureBoxTitleImage.Name = "pictureBoxTitleImage";
			this.pictureBoxTitleImage.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxTitleImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxTitleImage.TabIndex = 7;
			this.pictureBoxTitleImage.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(99)), ((System.Byte)(132)));
			this.panel1.Controls.Add(this.pictureBoxTitle);
			this.panel1.Controls.Add(this.pictureBoxTitleImage);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 40);
			this.panel1.TabIndex = 8;
			// 
			// pictureBoxTitle
			// 
			this.pictureBoxTitle.Location = new System.Drawing.Point(56, 12);
			this.pictureBoxTitle.Name = "pictureBoxTitle";
			this.pictureBoxTitle.Size = new System.Drawing.Size(75, 23);
			this.pictureBoxTitle.TabIndex = 8;
			this.pictureBoxTitle.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox2.Disabled = false;
			this.pictureBox2.Down = false;
			this.pictureBox2.Hover = false;
			this.pictureBox2.Location = new System.Drawing.Point(352, 288);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(99)), ((System.Byte)(132)));
			this.label1.Location = new System.Drawing.Point(240, 296);
			this.label1.Name = "label1";
			this.label1.TabIndex = 10;
			this.label1.Text = "收取回执";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserControlReceived
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelBYERRCOUNT);
			this.Controls.Add(this.labelBYCOUNT);
			this.Controls.Add(this.labelMessage);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "UserControlReceived";
			this.Size = new System.Drawing.Size(400, 336);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region OnReceivedBoxClicked

		/// <summary>
		/// Raised from a title click, but only while the pointer is on the title.
		/// </summary>
		public event EventHandler OnReceivedBoxClicked;

		private void linkLabelSjx_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (OnReceivedBoxClicked != null)
				OnReceivedBoxClicked(sender,e);
		}

		#endregion

		#region OnReceiveHzClicked

		/// <summary>
		/// Raised when pictureBox2 is clicked.
		/// </summary>
		public event EventHandler OnReceiveHzClicked;

		private void linkLabelSqhz_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (OnReceiveHzClicked != null)
				OnReceiveHzClicked(sender,e);		
		}
		#endregion

		#region account

		/// <summary>
		/// Read from the manager on every access, so LoadAccountData always uses the account
		/// current at call time and needs it to be non-null.
		/// </summary>
		private Account account
		{
			get 
			{
				return manager.CurrentAccount;		
			}
		}

		#endregion

		#region  manager

		private Manager.Manager manager
		{
			get
			{
				return Manager.Manager.GetManagerInstance();
			}
		}
		#endregion

		#region LoadAccountData 加载数据
		/// <summary>
		/// Runs four DataTable.Select queries, all limited to this account and all excluding HZLX
		/// '8' and '5'. They count all rows, unread rows, rows in the account's SBNY month, and the
		/// rows of that month with ErrCount above zero. For example, 10 rows, 3 unread, 4 this
		/// month and 1 with errors give "共10封，3封未读", "本月收到回执4封" and "失败回执1封".
		/// </summary>
		public void LoadAccountData()
		{
			string dzbszhh = EscapeFilterValue(account.Dzbszhh);

			string filter = "Dzbszhh='" + dzbszhh + "' AND HZLX<>'8' AND HZLX<>'5'";
			DataRow[] rows = manager.DataSetManager.DataTableReceivedList.Select(filter);
			
			filter = "Dzbszhh='" + dzbszhh + "' AND READ='false' AND HZLX<>'8' AND HZLX<>'5'";
			DataRow[] rows1 = manager.DataSetManager.DataTableReceivedList.Select(filter);


			// The month clause on column SBNY is built from account.SBNY by StaticLib.
			filter = "Dzbszhh='" + dzbszhh + "' AND " + StaticLib.GetMonthFilterString("SBNY", account.SBNY) +
				" AND ErrCount>0 AND HZLX<>'8' AND HZLX<>'5'";
			DataRow[] rows2 = manager.DataSetManager.DataTableReceivedList.Select(filter);

			filter = "Dzbszhh='" + dzbszhh + "' AND " + StaticLib.GetMonthFilterString("SBNY", account.SBNY) +
				" AND HZLX<>'8' AND HZLX<>'5'";
			DataRow[] rows3 = manager.DataSetManager.DataTableReceivedList.Select(filter);

			this.labelMessage.Text = string.Format("共{0}封，{1}封未读",rows.Length,rows1.Length);
			this.labelBYCOUNT.Text = string.Format("本月收到回执{0}封",rows3.Length);
			this.labelBYERRCOUNT.Text = string.Format("    失败回执{0}封",rows2.Length);

		}

		/// <summary>
		/// Doubles single quotes so the value stays inside its quoted filter literal; for example,
		/// ab'c becomes ab''c. Null is returned unchanged.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		#endregion

		private void pictureBox2_Click(object sender, EventArgs e)
		{
			if (OnReceiveHzClicked != null)
				OnReceiveHzClicked(sender,e);
		}

		private void pictureBox3_Click(object sender, EventArgs e)
		{
			if (OnReceivedBoxClicked != null)
				OnReceivedBoxClicked(sender,e);
		}

		private void pictureBoxTitle_Paint(object sender, PaintEventArgs e)
		{
			Control control = sender as Control;
			// The hand cursor doubles as the hover flag, so this picks the highlighted image only
			// after RefreshTitle has set it.
			Image image = (control.Cursor == Cursors.Hand) ? Resources.receivedTitleH: Resources.receivedTitle;
			// Right-aligns the image in the box: with a width of 75 and an image width of 60, it
			// is drawn at x = 15.
			e.Graphics.DrawImage(image,control.Width - image.Width,0,image.Width,image.Height);
		}

		private void pictureBoxTitleImage_Paint(object sender, PaintEventArgs e)
		{
			Control control = sender as Control;
			Image image = (control.Cursor == Cursors.Hand) ? Resources.receivedTitleImageH: Resources.receivedTitleImage;
			e.Graphics.DrawImage(image,0,0,image.Width,image.Height);
		}

		private void pictureBoxTitle_MouseMove(object sender, MouseEventArgs e)
		{
			Control control = sender as Control;
			// Hit-tests the live pointer position, converted to this control's coordinates.
			bool _onTitle = control.ClientRectangle.Contains(control.PointToClient(Cursor.Position));	

			// Refreshes only when the state changes, so ordinary mouse movement does not repaint.
			if (_onTitle != onTitle)
			{
				onTitle = _onTitle;
				RefreshTitle();
			}			
		}

		/// <summary>
		/// Sets the cursor on both boxes before invalidating them, because the Paint handlers pick
		/// their image from that cursor.
		/// </summary>
		private void RefreshTitle()
		{
			pictureBoxTitle.Cursor = pictureBoxTitleImage.Cursor = onTitle ? Cursors.Hand : Cursors.Default;
			pictureBoxTitle.Invalidate();
			pictureBoxTitleImage.Invalidate();
		}

		/// <summary>
		/// Shared hover state of the two title boxes. It is set by MouseMove, cleared by MouseLeave
		/// and checked on click.
		/// </summary>
		bool onTitle = false;
		private void pictureBoxTitle_Click(object sender, EventArgs e)
		{
			// Clicks are ignored unless the pointer was last seen over the title.
			if (onTitle && OnReceivedBoxClicked != null)
				OnReceivedBoxClicked(sender,e);
		}

		private void pictureBoxTitle_MouseLeave(object sender, EventArgs e)
		{
			// Leaving one box clears the state. Moving onto the other box sets it again through
			// MouseMove.
			if (onTitle)
			{
				onTitle = false;
				RefreshTitle();
			}
		}


	}
}
