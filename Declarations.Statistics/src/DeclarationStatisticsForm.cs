/*
 * Counts accounts by filing state for one filing month and one account group, and shows the counts
 * in read-only text boxes. The constructor fills the month list from GetBaosyf, sets sbny to the
 * server date, and binds the group list to DataTableGroup. Picking a month overwrites sbny. The
 * query button gathers the accounts of the selected group, or of all accounts, and drops some by
 * account prefix and year. It then sorts each remaining account by GetSBQK(sbny) and writes seven
 * totals. The manager is fetched fresh through a property on every use.
 */
#region
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

#endregion
namespace Declarations.Statistics
{
    public class DeclarationStatisticsForm : Form
    {
        #region Controls

        Container components = null;

        private Panel panelHead;
        private Label label2;
        private ComboBox comboBoxGroup;
        private Label label1;
        private ComboBox comboBoxBsyf;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox textBoxYsbs;
        private TextBox textBoxYisbs;
        private TextBox textBoxWsbs;
        private TextBox textBoxSbsbs;
        private TextBox textBoxKksbs;
        private TextBox textBoxYebzs;
        private Button buttonQuery;
        private Button buttonPrint;
        private Button buttonClose;
        private TextBox textBoxSbcgs;
        private Label label9;
        #endregion

        public DeclarationStatisticsForm()
        {
            InitializeComponent();
            
            
            //
            //报单年月
            //
            comboBoxBsyf.Items.Clear();
            // Clearing first removes the placeholder month set in InitializeComponent. Every
            // element of the returned list must be a string, or the foreach cast throws.
            ArrayList   al = manager.DataSetManager.DataTableToSendList.GetBaosyf(manager.ServerDate);
            foreach (string str in al)
                comboBoxBsyf.Items.Add(str);
                
            sbny = manager.ServerDate;
            comboBoxBsyf.Text = sbny.ToString("yyyy年M月");
            // The handler is attached only after the initial Text is set, so sbny keeps the full
            // server date until the user picks a month. A pick parses to day 1 of that month.
            comboBoxBsyf.SelectedIndexChanged +=new EventHandler(comboBoxBsyf_SelectedIndexChanged);
            //
            //  帐户组
            //
            comboBoxGroup.DataSource = manager.DataSetManager.DataTableGroup;
            // With this ValueMember, SelectedValue yields the 组编号 column, and buttonQuery_Click
            // compares that value against its all-groups marker.
            comboBoxGroup.ValueMember    = "组编号";
            comboBoxGroup.DisplayMember  = "组名称";
            comboBoxGroup.SelectedValue  = manager.CurrentGroup.GroupName;
            comboBoxGroup.SelectedValueChanged +=new EventHandler(comboBoxGroup_SelectedValueChanged);
            // Calling the handler directly runs it once for the initial selection. It ignores its
            // arguments, so null is passed for both.
            comboBoxGroup_SelectedValueChanged(null, null);	
            
            }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHead = new Panel();
            this.label2 = new Label();
            this.comboBoxGroup = new ComboBox();
            this.label1 = new Label();
            this.comboBoxBsyf = new ComboBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.textBoxYsbs = new TextBox();
            this.textBoxYisbs = new TextBox();
            this.textBoxWsbs = new TextBox();
            this.textBoxSbsbs = new TextBox();
            this.textBoxKksbs = new TextBox();
            this.textBoxYebzs = new TextBox();
            this.buttonQuery = new Button();
            this.buttonPrint = new Button();
            this.buttonClose = new Button();
            this.textBoxSbcgs = new TextBox();
            this.label9 = new Label();
            this.panelHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.label2);
            this.panelHead.Controls.Add(this.comboBoxGroup);
            this.panelHead.Controls.Add(this.label1);
            this.panelHead.Controls.Add(this.comboBoxBsyf);
            this.panelHead.Location = new Point(24, 14);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new Size(342, 38);
            this.panelHead.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Location = new Point(171, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "帐户组";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGroup.Items.AddRange(new object[] {
                                                               "(所有组)"});
            this.comboBoxGroup.Location = new Point(219, 8);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new Size(112, 20);
            this.comboBoxGroup.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "报送月份";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBoxBsyf
            // 
            this.comboBoxBsyf.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBsyf.Items.AddRange(new object[] {
                                                              "2005年01月"});
            this.comboBoxBsyf.Location = new Point(64, 8);
            this.comboBoxBsyf.Name = "comboBoxBsyf";
            this.comboBoxBsyf.Size = new Size(104, 20);
            this.comboBoxBsyf.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Location = new Point(25, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(131, 21);
            this.label3.TabIndex = 10;
            this.label3.Text = "应申报数";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BorderStyle = BorderStyle.Fixed3D;
            this.label4.Location = new Point(25, 81);
            this.label4.Name = "label4";
            this.label4.Size = new Size(131, 21);
            this.label4.TabIndex = 11;
            this.label4.Text = "已申报户数";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Location = new Point(25, 101);
            this.label5.Name = "label5";
            this.label5.Size = new Size(131, 21);
            this.label5.TabIndex = 12;
            this.label5.Text = "未申报户数";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BorderStyle = BorderStyle.Fixed3D;
            this.label6.Location = new Point(25, 141);
            this.label6.Name = "label6";
            this.label6.Size = new Size(131, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "申报失败户数";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BorderStyle = BorderStyle.Fixed3D;
            this.label7.Location = new Point(25, 161);
            this.label7.Name = "label7";
            this.label7.Size = new Size(131, 21);
            this.label7.TabIndex = 14;
            this.label7.Text = "扣款失败户数";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BorderStyle = BorderStyle.Fixed3D;
            this.label8.Location = new Point(25, 181);
            this.label8.Name = "label8";
            this.label8.Size = new Size(131, 21);
            this.label8.TabIndex = 15;
            this.label8.Text = "余额不足户数";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxYsbs
            // 
            this.textBoxYsbs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxYsbs.Location = new Point(155, 61);
            this.textBoxYsbs.Name = "textBoxYsbs";
            this.textBoxYsbs.ReadOnly = true;
            this.textBoxYsbs.Size = new Size(209, 21);
            this.textBoxYsbs.TabIndex = 16;
            this.textBoxYsbs.Text = "";
            this.textBoxYsbs.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxYisbs
            // 
            this.textBoxYisbs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxYisbs.Location = new Point(155, 81);
            this.textBoxYisbs.Name = "textBoxYisbs";
            this.textBoxYisbs.ReadOnly = true;
            this.textBoxYisbs.Size = new Size(209, 21);
            this.textBoxYisbs.TabIndex = 17;
            this.textBoxYisbs.Text = "";
            this.textBoxYisbs.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxWsbs
            // 
            this.textBoxWsbs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxWsbs.Location = new Point(155, 101);
            this.textBoxWsbs.Name = "textBoxWsbs";
            this.textBoxWsbs.ReadOnly = true;
            this.textBoxWsbs.Size = new Size(209, 21);
            this.textBoxWsbs.TabIndex = 18;
            this.textBoxWsbs.Text = "";
            this.textBoxWsbs.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxSbsbs
            // 
            this.textBoxSbsbs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxSbsbs.Location = new Point(155, 141);
            this.textBoxSbsbs.Name = "textBoxSbsbs";
            this.textBoxSbsbs.ReadOnly = true;
            this.textBoxSbsbs.Size = new Size(209, 21);
            this.textBoxSbsbs.TabIndex = 19;
            this.textBoxSbsbs.Text = "";
            this.textBoxSbsbs.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxKksbs
            // 
            this.textBoxKksbs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxKksbs.Location = new Point(155, 161);
            this.textBoxKksbs.Name = "textBoxKksbs";
            this.textBoxKksbs.ReadOnly = true;
            this.textBoxKksbs.Size = new Size(209, 21);
            this.textBoxKksbs.TabIndex = 20;
            this.textBoxKksbs.Text = "";
            this.textBoxKksbs.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxYebzs
            // 
            this.textBoxYebzs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxYebzs.Location = new Point(155, 181);
            this.textBoxYebzs.Name = "textBoxYebzs";
            this.textBoxYebzs.ReadOnly = true;
            this.textBoxYebzs.Size = new Size(209, 21);
            this.textBoxYebzs.TabIndex = 21;
            this.textBoxYebzs.Text = "";
            this.textBoxYebzs.TextAlign = HorizontalAlignment.Right;
            // 
            // buttonQuery
            // 
            this.buttonQuery.Location = new Point(35, 218);
            this.buttonQuery.Name = "buttonQuery";
            this.buttonQuery.TabIndex = 22;
            this.buttonQuery.Text = "查询(&Q)";
            this.buttonQuery.Click +=new EventHandler(buttonQuery_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new Point(153, 218);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.TabIndex = 23;
            this.buttonPrint.Text = "打印(&P)";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(271, 219);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabIndex = 24;
            this.buttonClose.Text = "关闭(&C)";
            // 
            // textBoxSbcgs
            // 
            this.textBoxSbcgs.BorderStyle = BorderStyle.Fixed3D;
            this.textBoxSbcgs.Location = new Point(155, 121);
            this.textBoxSbcgs.Name = "textBoxSbcgs";
            this.textBoxSbcgs.ReadOnly = true;
            this.textBoxSbcgs.Size = new Size(209, 21);
            this.textBoxSbcgs.TabIndex = 26;
            this.textBoxSbcgs.Text = "";
            this.textBoxSbcgs.TextAlign = HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.BorderStyle = BorderStyle.Fixed3D;
            this.label9.Location = new Point(25, 121);
            this.label9.Name = "label9";
            this.label9.Size = new Size(131, 21);
            this.label9.TabIndex = 25;
            this.label9.Text = "申报成功户数";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeclarationStatisticsForm
            // 
            this.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(387, 257);
            this.Controls.Add(this.textBoxSbcgs);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonQuery);
            this.Controls.Add(this.textBoxYebzs);
            this.Controls.Add(this.textBoxKksbs);
            this.Controls.Add(this.textBoxSbsbs);
            this.Controls.Add(this.textBoxWsbs);
            this.Controls.Add(this.textBoxYisbs);
            this.Controls.Add(this.textBoxYsbs);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelHead);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeclarationStatisticsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "申报情况统计";
            this.panelHead.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Attribute
        /// <summary>
        /// Returns the manager instance again on each access instead of keeping it in a field.
        /// </summary>
        private Bravotix.Qyd.Manager.Manager manager
        {
            get
            {
                return Bravotix.Qyd.Manager.Manager.GetManagerInstance();
            }
        }

        #endregion

        /// <summary>
        /// Holds the filing month that buttonQuery_Click uses for the prefix year test and for
        /// GetSBQK.
        /// </summary>
        DateTime sbny;
        #region Method
        private void comboBoxBsyf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This format must match the one used when setting Text and the strings from
            // GetBaosyf, or ParseExact throws. For example, "2011年3月" parses to 2011-03-01.
            sbny = DateTime.ParseExact(comboBoxBsyf.Text, "yyyy年M月", null);
            
        }

        private void comboBoxGroup_SelectedValueChanged(object sender, EventArgs e)
        {}
        #endregion

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            // 1 取得账户, row

            DataRow[]       rows;
            // If SelectedValue is not a string, as yields null, the test fails, and the relation
            // branch runs.
            if ("AllGroups" == comboBoxGroup.SelectedValue as string)
                rows = manager.DataSetManager.DataTablAccount.Select();
            else
            {
                // The group combo is bound to DataTableGroup, so the current row of its
                // CurrencyManager is the selected group. The data set must define the relation
                // RelationGroup2Account.
                CurrencyManager cm =(CurrencyManager) BindingContext[comboBoxGroup.DataSource];
                // With an empty group table the CurrencyManager has no current row, and reading
                // Current throws.
                rows = ((DataRowView)cm.Current).Row.GetChildRows("RelationGroup2Account");
            }
            
            
            // Counters for accounts due, filed, not filed, filing failures, deduction failures,
            // insufficient balance and filing successes. Every counted account lands in exactly
            // one branch that adds to either YISBS or WSBS, so YSBS always equals YISBS + WSBS.
            int WSBS = 0;
            int YISBS = 0;
            int YEBZS = 0;
            int KKSBS = 0;
            int SBSB = 0;
            int SBWZJS=0;
            int YSBS = 0;

            string dzbszhh;
            Account account;
            foreach(DataRow row in rows)
            {
                // The column must hold a non-null string, or StartsWith throws.
                dzbszhh = row["Dzbszhh"] as string;
                // 1.1.1 账号以310225开头的，2010年及以后略过
                if (sbny.Year >= 2010 && dzbszhh.StartsWith("310225"))
                {
                    continue;
                }
                // Skipped accounts are counted in no total, including the due count.
                YSBS ++;
                account = manager.GetAccountByDzbszhh(dzbszhh);
                // The state is judged for sbny, which is the server date until a month is picked
                // and day 1 of the picked month afterwards.
                switch(account.GetSBQK(sbny))
                {
                    // Insufficient balance also counts as a deduction failure and as filed, so the
                    // totals always keep YEBZS ≤ KKSBS ≤ YISBS.
                    case SBQKType.Sb_YEBZ: //7
                        KKSBS++;
                        YEBZS++;
                        YISBS++;
                        break;
                    case SBQKType.Sb_KKSB: //6
                        KKSBS++;
                        YISBS++;
                        break;
                    // States 0 and 4 both count as not filed.
                    case SBQKType.Ws_SBJLWCZ://0
                    case SBQKType.Ws_WBDT://4
                        WSBS++;
                        break;
                    case SBQKType.Xc_SBSB: //3
                        SBSB++;
                        YISBS++;
                        break;
                    // Every state not listed above counts as filed.
                    default:
                        YISBS++;
                        break;
                }

            }
            
            // The success count is derived here rather than counted in the switch, as the filed
            // total minus the failed total.
            SBWZJS = YISBS - SBSB;
            // Example with five counted accounts in states 7, 6, 0, 3 and one other. The totals
            // are due 5, filed 4, not filed 1, filing failures 1, deduction failures 2 and
            // insufficient balance 1. Success is 4 − 1 = 3, which includes the states 7 and 6
            // accounts.
            this.textBoxYsbs.Text = YSBS.ToString();
            this.textBoxYisbs.Text = YISBS.ToString();
            this.textBoxYebzs.Text = YEBZS.ToString();
            this.textBoxWsbs.Text = WSBS.ToString();
            this.textBoxSbsbs.Text = SBSB.ToString();
            this.textBoxSbcgs.Text = SBWZJS.ToString();
            this.textBoxKksbs.Text = KKSBS.ToString();
        }

        
    }
}
