/*
 * Shows the bank details of one account: InitializeComponent builds a fixed layout of caption
 * labels and blank value labels, and OnLoad copies the DJ_YHXX07 section of Account into the value
 * labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Aga.Controls.Tree;
namespace Bravotix.Qyd.UIControl.AccountProperty
{
	/// <summary>
	/// Panel showing the checked account's bank details in four read-only labels filled once on
	/// load.
	/// </summary>
	public class UserControlYHXX : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// These value labels stay blank until OnLoad, and each one pairs with the caption at the
		/// same Y: YHHB with label43 at 32, YHMC with label42 at 56, YHZH with label36 at 80, ZHLX
		/// with label40 at 104.
		/// </summary>
		private System.Windows.Forms.Label label_YHXX_YHZH;
		private System.Windows.Forms.Label label_YHXX_ZHLX;
		private System.Windows.Forms.Label label_YHXX_YHMC;
		private System.Windows.Forms.Label label_YHXX_YHHB;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		/// <summary>
		/// 核查账户
		/// </summary>
		public Account Account;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlYHXX()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only when disposing is true, while base.Dispose runs
			// on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label_YHXX_YHZH = new System.Windows.Forms.Label();
			this.label_YHXX_ZHLX = new System.Windows.Forms.Label();
			this.label_YHXX_YHMC = new System.Windows.Forms.Label();
			this.label_YHXX_YHHB = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label_YHXX_YHZH);
			this.groupBox4.Controls.Add(this.label_YHXX_ZHLX);
			this.groupBox4.Controls.Add(this.label_YHXX_YHMC);
			this.groupBox4.Controls.Add(this.label_YHXX_YHHB);
			this.groupBox4.Controls.Add(this.label36);
			this.groupBox4.Controls.Add(this.label40);
			this.groupBox4.Controls.Add(this.label42);
			this.groupBox4.Controls.Add(this.label43);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(4, 4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(456, 416);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "银行信息";
			// 
			// label_YHXX_YHZH
			// 
			this.label_YHXX_YHZH.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_YHZH.Location = new System.Drawing.Point(136, 80);
			this.label_YHXX_YHZH.Name = "label_YHXX_YHZH";
			this.label_YHXX_YHZH.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_YHZH.TabIndex = 51;
			this.label_YHXX_YHZH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_YHXX_ZHLX
			// 
			this.label_YHXX_ZHLX.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_ZHLX.Location = new System.Drawing.Point(136, 104);
			this.label_YHXX_ZHLX.Name = "label_YHXX_ZHLX";
			this.label_YHXX_ZHLX.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_ZHLX.TabIndex = 47;
			this.label_YHXX_ZHLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_YHXX_YHMC
			// 
			this.label_YHXX_YHMC.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_YHMC.Location = new System.Drawing.Point(136, 56);
			this.label_YHXX_YHMC.Name = "label_YHXX_YHMC";
			this.label_YHXX_YHMC.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_YHMC.TabIndex = 45;
			this.label_YHXX_YHMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_YHXX_YHHB
			// 
			this.label_YHXX_YHHB.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_YHHB.Location = new System.Drawing.Point(136, 32);
			this.label_YHXX_YHHB.Name = "label_YHXX_YHHB";
			this.label_YHXX_YHHB.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_YHHB.TabIndex = 44;
			this.label_YHXX_YHHB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(24, 80);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(100, 17);
			this.label36.TabIndex = 43;
			this.label36.Text = "银行帐号";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(24, 104);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(100, 17);
			this.label40.TabIndex = 39;
			this.label40.Text = "帐号类型";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(24, 56);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(100, 17);
			this.label42.TabIndex = 37;
			this.label42.Text = "银行名称";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(24, 32);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(100, 17);
			this.label43.TabIndex = 36;
			this.label43.Text = "银行行别";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserControlYHXX
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox4);
			this.DockPadding.All = 4;
			this.Name = "UserControlYHXX";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Account must be assigned before the control first loads, or this throws. If the checked
		/// value is null the four value labels stay blank.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			if (Account.DJ_YHXX07 != null)
			{
				// Values are copied as stored, with no formatting, and a later change to Account
				// does not refresh them.
				this.label_YHXX_YHHB.Text = Account.DJ_YHXX07.YHHBDM_MC;
				this.label_YHXX_YHMC.Text = Account.DJ_YHXX07.YHDM_MC;
				this.label_YHXX_YHZH.Text = Account.DJ_YHXX07.YHZH;
				this.label_YHXX_ZHLX.Text = Account.DJ_YHXX07.ZHLX;
			}
		}
	}
}
