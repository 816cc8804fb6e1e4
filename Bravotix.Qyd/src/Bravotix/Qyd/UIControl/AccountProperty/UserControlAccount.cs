/*
 * Shows one account's settings in a docked panel and writes the editable ones back. The owner sets
 * Account, calls LoadAccountData to fill the fields, and later calls Save to copy the user name
 * and the two check boxes into that same Account object. Both methods read Account without a null
 * check, so it must be set first. The tax office, service provider and update times are for
 * display only and are never saved. Clicking the force-update button raises OnHDDownload so that
 * the owner can start the download itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data.WZXX;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	/// <summary>
	/// 帐户属性控件（仅用于Dock停靠）
	/// </summary>
	public class UserControlAccount : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelFPUpdateDate;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBoxSSFWWZ;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonDownHdDirect;
		private System.Windows.Forms.Label labelSqsjUpdateTime;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label labelDmUpdateTime;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label labelHdsjUpdateTime;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelHdsjDownloadTime;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkBoxUsePasswordProtect;
		private System.Windows.Forms.CheckBox checkBoxDownloadHzWhenStartup;
		private System.Windows.Forms.TextBox textBoxSWFJ;
		private System.Windows.Forms.TextBox textBoxNSRSBH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxAccountName;
		private System.Windows.Forms.Label label2;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 所编辑的帐户
		/// </summary>
		public Bravotix.Qyd.Manager.Account Account;

		public UserControlAccount()
		{
			InitializeComponent();
			// The button only exists after InitializeComponent has run, so the handler has to be
			// attached after that call; attaching it earlier would dereference null.
			this.buttonDownHdDirect.Click +=new EventHandler(buttonDownHdDirect_Click);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelFPUpdateDate = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxSSFWWZ = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDownHdDirect = new System.Windows.Forms.Button();
            this.labelSqsjUpdateTime = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.labelDmUpdateTime = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.labelHdsjUpdateTime = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelHdsjDownloadTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxUsePasswordProtect = new System.Windows.Forms.CheckBox();
            this.checkBoxDownloadHzWhenStartup = new System.Windows.Forms.CheckBox();
            this.textBoxSWFJ = new System.Windows.Forms.TextBox();
            this.textBoxNSRSBH = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAccountName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelFPUpdateDate);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.textBoxSSFWWZ);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonDownHdDirect);
            this.groupBox1.Controls.Add(this.labelSqsjUpdateTime);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.labelDmUpdateTime);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.labelHdsjUpdateTime);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.labelHdsjDownloadTime);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.checkBoxUsePasswordProtect);
            this.groupBox1.Controls.Add(this.checkBoxDownloadHzWhenStartup);
            this.groupBox1.Controls.Add(this.textBoxSWFJ);
            this.groupBox1.Controls.Add(this.textBoxNSRSBH);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxAccountName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 416);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "帐户";
            // 
            // labelFPUpdateDate
            // 
            this.labelFPUpdateDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelFPUpdateDate.Location = new System.Drawing.Point(200, 320);
            this.labelFPUpdateDate.Name = "labelFPUpdateDate";
            this.labelFPUpdateDate.Size = new System.Drawing.Size(152, 23);
            this.labelFPUpdateDate.TabIndex = 20;
            this.labelFPUpdateDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(32, 320);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(168, 23);
            this.label22.TabIndex = 19;
            this.label22.Text = "最后一次发票数据更新时间：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSSFWWZ
            // 
            this.textBoxSSFWWZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSSFWWZ.Location = new System.Drawing.Point(112, 112);
            this.textBoxSSFWWZ.Name = "textBoxSSFWWZ";
            this.textBoxSSFWWZ.ReadOnly = true;
            this.textBoxSSFWWZ.Size = new System.Drawing.Size(248, 21);
            this.textBoxSSFWWZ.TabIndex = 18;
            this.textBoxSSFWWZ.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 23);
            this.label1.TabIndex = 17;
            this.label1.Text = "所属服务商";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonDownHdDirect
            // 
            this.buttonDownHdDirect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(233)));
            this.buttonDownHdDirect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDownHdDirect.Location = new System.Drawing.Point(248, 368);
            this.buttonDownHdDirect.Name = "buttonDownHdDirect";
            this.buttonDownHdDirect.Size = new System.Drawing.Size(104, 23);
            this.buttonDownHdDirect.TabIndex = 16;
            this.buttonDownHdDirect.Text = "强制更新核定";
            // 
            // labelSqsjUpdateTime
            // 
            this.labelSqsjUpdateTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelSqsjUpdateTime.Location = new System.Drawing.Point(200, 296);
            this.labelSqsjUpdateTime.Name = "labelSqsjUpdateTime";
            this.labelSqsjUpdateTime.Size = new System.Drawing.Size(152, 23);
            this.labelSqsjUpdateTime.TabIndex = 15;
            this.labelSqsjUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(32, 296);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(168, 23);
            this.label31.TabIndex = 14;
            this.label31.Text = "最后一次期初数据更新时间：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDmUpdateTime
            // 
            this.labelDmUpdateTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelDmUpdateTime.Location = new System.Drawing.Point(200, 272);
            this.labelDmUpdateTime.Name = "labelDmUpdateTime";
            this.labelDmUpdateTime.Size = new System.Drawing.Size(152, 23);
            this.labelDmUpdateTime.TabIndex = 13;
            this.labelDmUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(32, 272);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(168, 23);
            this.label33.TabIndex = 12;
            this.label33.Text = "最后一次代码数据更新时间：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHdsjUpdateTime
            // 
            this.labelHdsjUpdateTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelHdsjUpdateTime.Location = new System.Drawing.Point(200, 248);
            this.labelHdsjUpdateTime.Name = "labelHdsjUpdateTime";
            this.labelHdsjUpdateTime.Size = new System.Drawing.Size(152, 23);
            this.labelHdsjUpdateTime.TabIndex = 11;
            this.labelHdsjUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(32, 248);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(168, 23);
            this.label29.TabIndex = 10;
            this.label29.Text = "最后一次核定数据更新时间：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHdsjDownloadTime
            // 
            this.labelHdsjDownloadTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelHdsjDownloadTime.Location = new System.Drawing.Point(200, 224);
            this.labelHdsjDownloadTime.Name = "labelHdsjDownloadTime";
            this.labelHdsjDownloadTime.Size = new System.Drawing.Size(152, 23);
            this.labelHdsjDownloadTime.TabIndex = 9;
            this.labelHdsjDownloadTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(32, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "最后一次核定数据下载日期：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUsePasswordProtect
            // 
            this.checkBoxUsePasswordProtect.Location = new System.Drawing.Point(112, 184);
            this.checkBoxUsePasswordProtect.Name = "checkBoxUsePasswordProtect";
            this.checkBoxUsePasswordProtect.Size = new System.Drawing.Size(240, 24);
            this.checkBoxUsePasswordProtect.TabIndex = 7;
            this.checkBoxUsePasswordProtect.Text = "使用密码保护";
            // 
            // checkBoxDownloadHzWhenStartup
            // 
            this.checkBoxDownloadHzWhenStartup.Location = new System.Drawing.Point(112, 152);
            this.checkBoxDownloadHzWhenStartup.Name = "checkBoxDownloadHzWhenStartup";
            this.checkBoxDownloadHzWhenStartup.Size = new System.Drawing.Size(240, 24);
            this.checkBoxDownloadHzWhenStartup.TabIndex = 6;
            this.checkBoxDownloadHzWhenStartup.Text = "启动时自动收取回执";
            // 
            // textBoxSWFJ
            // 
            this.textBoxSWFJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSWFJ.Location = new System.Drawing.Point(112, 88);
            this.textBoxSWFJ.Name = "textBoxSWFJ";
            this.textBoxSWFJ.ReadOnly = true;
            this.textBoxSWFJ.Size = new System.Drawing.Size(248, 21);
            this.textBoxSWFJ.TabIndex = 5;
            this.textBoxSWFJ.Text = "";
            // 
            // textBoxNSRSBH
            // 
            this.textBoxNSRSBH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNSRSBH.Location = new System.Drawing.Point(112, 64);
            this.textBoxNSRSBH.Name = "textBoxNSRSBH";
            this.textBoxNSRSBH.ReadOnly = true;
            this.textBoxNSRSBH.Size = new System.Drawing.Size(248, 21);
            this.textBoxNSRSBH.TabIndex = 4;
            this.textBoxNSRSBH.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "所属税务机关";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "网上报税帐号";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxAccountName
            // 
            this.textBoxAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAccountName.Location = new System.Drawing.Point(112, 40);
            this.textBoxAccountName.Name = "textBoxAccountName";
            this.textBoxAccountName.Size = new System.Drawing.Size(248, 21);
            this.textBoxAccountName.TabIndex = 1;
            this.textBoxAccountName.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "用户名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserControlAccount
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.DockPadding.All = 4;
            this.Name = "UserControlAccount";
            this.Size = new System.Drawing.Size(460, 424);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// 从当前帐户指定加载数据
		/// </summary>
		public void LoadAccountData()
		{
			//帐户数据
			this.textBoxAccountName.Text = Account.AccountName;
			this.checkBoxUsePasswordProtect.Checked = Account.UsePasswordProtect;
			this.checkBoxDownloadHzWhenStartup.Checked = Account.DownloadHzWhenStartup;

			this.textBoxNSRSBH.Text = Account.Dzbszhh;
			string swjgdm = Account.SWJGDM;
			// 只读属性
			string STRINGFORMAT_DATE="yyyy年MM月dd日";
			string STRINGFORMAT_DATETIME="yyyy-MM-dd HH:mm:ss";
			// The office text comes from WZXX.GetSWFJ using the account's code, not from a field
			// stored on the account.
			this.textBoxSWFJ.Text = WZXX.GetSWFJ(swjgdm);
			// An account with no WZ shows an empty box instead of throwing.
			this.textBoxSSFWWZ.Text = Account.WZ==null?string.Empty:Account.WZ.WZMC;

			//存在数据则赋值且不为空则显示
			if(Account.HdsjDownDate != DateTime.MinValue)this.labelHdsjDownloadTime.Text = Account.HdsjDownDate.ToString(STRINGFORMAT_DATE);
			// Here and in the download-date line above, DateTime.MinValue marks a time that was
			// never recorded, and such labels keep whatever text they already had instead of being
			// cleared. Only the download date uses the date-only format.
			if(Account.HdsjUpdateTime != DateTime.MinValue)this.labelHdsjUpdateTime.Text = Account.HdsjUpdateTime.ToString(STRINGFORMAT_DATETIME);
			if(Account.DmUpdateTime != DateTime.MinValue)this.labelDmUpdateTime.Text = Account.DmUpdateTime.ToString(STRINGFORMAT_DATETIME);
			if(Account.SqsjUpdateTime != DateTime.MinValue)this.labelSqsjUpdateTime.Text = Account.SqsjUpdateTime.ToString(STRINGFORMAT_DATETIME);
			if(Account.FPUpdateTime != DateTime.MinValue)this.labelFPUpdateDate.Text = Account.FPUpdateTime.ToString(STRINGFORMAT_DATETIME);
		}
		
		#region event OnHDDownload

		/// <summary>
		/// Backing delegate for OnHDDownload; it is null while no handler is subscribed.
		/// </summary>
		private event EventHandler OnHDDownloadListener;

		/// <summary>
		/// 开始强制更新核定事件侦听
		/// </summary>
		public event EventHandler OnHDDownload
		{
			add
			{
				// Each change to the subscription is locked on the control, so concurrent
				// subscribers cannot lose one another's handler.
				lock (this)
				{
					OnHDDownloadListener = (EventHandler)Delegate.Combine(OnHDDownloadListener, value);
				}
			}
			remove
			{
				lock (this)
				{
					OnHDDownloadListener = (EventHandler)Delegate.Remove(OnHDDownloadListener, value);
				}
			}
		}

		#endregion

		/// <summary>
		/// 强制更新核定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonDownHdDirect_Click(object sender, EventArgs e)
		{
			// Handlers receive null for both sender and event args, so they must not read either.
			if(OnHDDownloadListener != null)
				OnHDDownloadListener(null, null);
		}

		/// <summary>
		/// 保存修改的数据
		/// </summary>
		public void Save()
		{
			// Only these three values are written back; the other fields are read-only displays.
			this.Account.AccountName = this.textBoxAccountName.Text;
			this.Account.UsePasswordProtect = this.checkBoxUsePasswordProtect.Checked;
			this.Account.DownloadHzWhenStartup = this.checkBoxDownloadHzWhenStartup.Checked;
		}
	}
}
