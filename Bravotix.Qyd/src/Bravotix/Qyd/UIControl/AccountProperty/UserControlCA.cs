/*
 * Shows two certificate summaries for an account in a WinForms user control. The tax office
 * certificate is read from a .der file, and the taxpayer's own certificate comes from the account
 * object. The host must set Account before the control loads, because OnLoad reads it only then to
 * fill both lists. A click on the change button is passed on as the OnChangeCA event, and the
 * control does nothing else with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.CA;
//
// 用户CA证书的UserControl，该文件中含有：
//    包含税务局CA证书和纳税人CA证书信息的类。
//


namespace Bravotix.Qyd.UIControl.AccountProperty    //命名空间
{

	// UserControlCA 的摘要说明。
	public class UserControlCA : System.Windows.Forms.UserControl
	{
		#region 声明和构造函数

		/// <summary>
		/// Both group boxes dock to the top, and groupBox11 is added last. Its location (4,4)
		/// places the tax office box above the taxpayer box at (4,188).
		/// </summary>
		void InitializeComponent()
		{
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.listViewQiYeCA = new System.Windows.Forms.ListView();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader60 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.buttonCAChangeType = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.listViewFenJuCA = new System.Windows.Forms.ListView();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader65 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.listViewQiYeCA);
            this.groupBox10.Controls.Add(this.buttonCAChangeType);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox10.Location = new System.Drawing.Point(4, 188);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(456, 208);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "纳税人CA证书";
            // 
            // listViewQiYeCA
            // 
            this.listViewQiYeCA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewQiYeCA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader59,
            this.columnHeader66,
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader60,
            this.columnHeader63,
            this.columnHeader30});
            this.listViewQiYeCA.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewQiYeCA.FullRowSelect = true;
            this.listViewQiYeCA.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewQiYeCA.Location = new System.Drawing.Point(3, 17);
            this.listViewQiYeCA.Name = "listViewQiYeCA";
            this.listViewQiYeCA.Size = new System.Drawing.Size(450, 151);
            this.listViewQiYeCA.TabIndex = 0;
            this.listViewQiYeCA.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "用户通用名";
            this.columnHeader59.Width = 120;
            // 
            // columnHeader66
            // 
            this.columnHeader66.Text = "CA序列号";
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "有效期起";
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "有效期止";
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "技监局代码";
            this.columnHeader60.Width = 120;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "用户Email";
            this.columnHeader63.Width = 100;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "纳税人识别号";
            this.columnHeader30.Width = 150;
            // 
            // buttonCAChangeType
            // 
            this.buttonCAChangeType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(233)));
            this.buttonCAChangeType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCAChangeType.Location = new System.Drawing.Point(360, 176);
            this.buttonCAChangeType.Name = "buttonCAChangeType";
            this.buttonCAChangeType.TabIndex = 7;
            this.buttonCAChangeType.Text = "更改CA类型";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.listViewFenJuCA);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(4, 4);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(456, 184);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "税务局CA证书";
            // 
            // listViewFenJuCA
            // 
            this.listViewFenJuCA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewFenJuCA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader54,
            this.columnHeader65,
            this.columnHeader57,
            this.columnHeader58});
            this.listViewFenJuCA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFenJuCA.FullRowSelect = true;
            this.listViewFenJuCA.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFenJuCA.Location = new System.Drawing.Point(3, 17);
            this.listViewFenJuCA.Name = "listViewFenJuCA";
            this.listViewFenJuCA.Size = new System.Drawing.Size(450, 164);
            this.listViewFenJuCA.TabIndex = 0;
            this.listViewFenJuCA.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "用户通用名";
            this.columnHeader54.Width = 160;
            // 
            // columnHeader65
            // 
            this.columnHeader65.Text = "CA序列号";
            this.columnHeader65.Width = 160;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "有效期起";
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "有效期止";
            // 
            // UserControlCA
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox11);
            this.DockPadding.All = 4;
            this.Name = "UserControlCA";
            this.Size = new System.Drawing.Size(464, 424);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Button buttonCAChangeType;
		private System.Windows.Forms.ColumnHeader columnHeader59;
		private System.Windows.Forms.ColumnHeader columnHeader66;
		private System.Windows.Forms.ColumnHeader columnHeader61;
		private System.Windows.Forms.ColumnHeader columnHeader62;
		private System.Windows.Forms.ColumnHeader columnHeader54;
		private System.Windows.Forms.ColumnHeader columnHeader65;
		private System.Windows.Forms.ColumnHeader columnHeader57;
		private System.Windows.Forms.ColumnHeader columnHeader58;
		private System.Windows.Forms.ColumnHeader columnHeader60;
		private System.Windows.Forms.ColumnHeader columnHeader63;
		private System.Windows.Forms.ListView listViewQiYeCA;
		private System.Windows.Forms.ListView listViewFenJuCA;
		private System.Windows.Forms.ColumnHeader columnHeader30;
		/// <summary>
		/// InitializeComponent never assigns components, so Dispose skips it while it stays null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 账户信息
		/// </summary>
		public Account Account;

        /// <summary>
        /// 更改CA类型
        /// </summary>
        public event EventHandler OnChangeCA;


		public UserControlCA ()
		{
            InitializeComponent();
            // The handler is attached after InitializeComponent because the button exists only
            // from then on.
            buttonCAChangeType.Click += new EventHandler(buttonCAChangeType_Click);
		}
        /// <summary>
        /// Fills the tax office list from the certificate file named after Account.SWJGDM under
        /// Account.CADirectory, and fills the taxpayer list from Account.MyCAPublicKey. A missing
        /// file leaves the tax office list untouched.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // A null Account gives a null name, and File.Exists returns false for it, so the tax
            // office block is skipped.
            String SmxFileName = Account == null ? null : Path.Combine(Account.CADirectory, Account.SWJGDM + ".der");
            if (File.Exists(SmxFileName))
            {
                AllCertInfo alli = null;
                try
                {
                    alli = CAUtility.GetCAInfos(SmxFileName, CALoadType.FromFile);
                }
                catch (CAException ce)
                {
                    StaticLib.WriteLog(ce.ElinkMessage);
                    // The code shown is "05" plus three hex digits. These are characters 5 to 7 of
                    // the lowercase hex error code when it has exactly 8 digits, else "000". For
                    // example, a code formatting as "8000a123" gives "05123".
                    string errdetail = "000";
                    if (ce.ErrorCode.ToString("x").Length == 8)
                        errdetail = ce.ErrorCode.ToString("x").Substring(5, 3);
                    // Account cannot be null here, because a null Account yields no file name and
                    // this block is never reached.
                    ErrorMessageBox.Show("05"+errdetail, ce.ElinkMessage,Account.WZ.WZDM);

                }
                // After a load failure the error has already been shown, and any earlier row stays
                // in the list.
                if (alli != null)
                {
                    // The list is cleared only after a successful load, so it holds at most one
                    // row afterwards.
                    listViewFenJuCA.Items.Clear();
                    ListViewItem Item = listViewFenJuCA.Items.Add(alli.YongHu_TongYongMing);
                    Item.SubItems.Add(alli.ID);
                    // Only the first 8 characters of each validity bound are shown. Null or
                    // shorter values are added as they are.
                    if (alli.YouXiaoQiShi != null && alli.YouXiaoQiShi.Length >= 8)
                        Item.SubItems.Add(alli.YouXiaoQiShi.Substring(0, 8));
                    else
                        Item.SubItems.Add(alli.YouXiaoQiShi);
                    if (alli.YouXiaoQiZhi != null && alli.YouXiaoQiZhi.Length >= 8)
                        Item.SubItems.Add(alli.YouXiaoQiZhi.Substring(0, 8));
                    else
                        Item.SubItems.Add(alli.YouXiaoQiZhi);
                }
            }
            // If Account or its public key is null, the taxpayer list keeps whatever rows it had
            // before.
            if (Account != null)
            {
                if (Account.MyCAPublicKey != null)
                {
                    // The seven sub-items follow the column order of listViewQiYeCA and must be
                    // kept in step with it.
                    listViewQiYeCA.Items.Clear();
                    ListViewItem Item = listViewQiYeCA.Items.Add(Account.MyCAPublicKey.TongYongMing);
                    Item.SubItems.Add(Account.MyCAPublicKey.XuLieHao);
                    // Unlike the tax office dates, these validity bounds are shown in full,
                    // without cutting them to 8 characters.
                    Item.SubItems.Add(Account.MyCAPublicKey.YouXiaoQiQi);
                    Item.SubItems.Add(Account.MyCAPublicKey.YouXiaoQiZhi);
                    Item.SubItems.Add(Account.MyCAPublicKey.JiJianJuDaiMa);
                    Item.SubItems.Add(Account.MyCAPublicKey.Email);
                    Item.SubItems.Add(Account.MyCAPublicKey.NSRSBM);
                }
            }
        }
		#endregion


		#region 清理资源
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on the explicit dispose path, where disposing is
			// true, and not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#endregion

        private void buttonCAChangeType_Click(object sender, EventArgs e)
        {
            // Handlers receive null for both sender and arguments.
            OnChangeCA?.Invoke(null,null);
        }
	}
}
