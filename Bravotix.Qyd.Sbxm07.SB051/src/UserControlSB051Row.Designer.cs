using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Controls;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB051;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB051
{
    public class UserControlSB051Row : UserControl
    {
        private UserControlComboEditBox editBoxZSPM;
        private TextBox editBoxHWMC;
        private TextBox editBoxGZXH;
        private EditBox editBoxSE;
        private EditBox editBoxSL;
        private EditBox editBoxJE;
        private EditBox editBoxDJ;
        private EditBox editBoxNUM;

        public event EventHandler ZSPMChanged;
        public event CancelEventHandler BeforeZSPMSelect;
        public event EventHandler ValueChanged;

        private object previousValue = string.Empty;

        /// <summary>
        /// 预缴类型
        /// </summary>
        public string YJLX = null;

        public NsrEnvironment NsrEnvironment = null;

        /// <summary>
        /// 税种可选项表格,
        /// </summary>
        private DataTable sourceZSPMTable = null;

        /// <summary>
        /// 必要的设计支持变量
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlSB051Row()
        {
            InitializeComponent();

            editBoxZSPM.ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
            editBoxZSPM.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);

            //提交客户端表单数据变化事件
            editBoxHWMC.TextChanged += new EventHandler(editBox_TextChanged);
            editBoxGZXH.TextChanged += new EventHandler(editBox_TextChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生产的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.editBoxZSPM = new UserControlComboEditBox();
            this.editBoxHWMC = new System.Windows.Forms.TextBox();
            this.editBoxGZXH = new System.Windows.Forms.TextBox();
            this.editBoxSE = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxSL = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxJE = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxDJ = new Bravotix.Qyd.Forms.EditBox();
            this.editBoxNUM = new Bravotix.Qyd.Forms.EditBox();
            this.SuspendLayout();
            // 
            // editBoxZSPM
            // 
            this.editBoxZSPM.Location = new System.Drawing.Point(0, 0);
            this.editBoxZSPM.Name = "editBoxZSPM";
            this.editBoxZSPM.Size = new System.Drawing.Size(104, 23);
            this.editBoxZSPM.TabIndex = 0;
            this.editBoxZSPM.Value = "";
            // 
            // editBoxHWMC
            // 
            this.editBoxHWMC.AutoSize = false;
            this.editBoxHWMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editBoxHWMC.Location = new System.Drawing.Point(104, 0);
            this.editBoxHWMC.MaxLength = 50;
            this.editBoxHWMC.Name = "editBoxHWMC";
            this.editBoxHWMC.Size = new System.Drawing.Size(144, 23);
            this.editBoxHWMC.TabIndex = 1;
            this.editBoxHWMC.Text = "";
            this.editBoxHWMC.Enter += new System.EventHandler(this.editBoxHWMC_Enter);
            // 
            // editBoxGZXH
            // 
            this.editBoxGZXH.AutoSize = false;
            this.editBoxGZXH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editBoxGZXH.Location = new System.Drawing.Point(248, 0);
            this.editBoxGZXH.MaxLength = 50;
            this.editBoxGZXH.Name = "editBoxGZXH";
            this.editBoxGZXH.Size = new System.Drawing.Size(104, 23);
            this.editBoxGZXH.TabIndex = 2;
            this.editBoxGZXH.Text = "";
            this.editBoxGZXH.Enter += new System.EventHandler(this.editBoxHWMC_Enter);
            // 
            // editBoxSE
            // 
            this.editBoxSE.AutoSize = false;
            this.editBoxSE.IsModified = false;
            this.editBoxSE.Location = new System.Drawing.Point(768, 0);
            this.editBoxSE.Name = "editBoxSE";
            this.editBoxSE.ReadOnly = true;
            this.editBoxSE.Size = new System.Drawing.Size(104, 23);
            this.editBoxSE.TabIndex = 7;
            // 
            // editBoxSL
            // 
            this.editBoxSL.AutoSize = false;
            this.editBoxSL.IsModified = false;
            this.editBoxSL.Location = new System.Drawing.Point(664, 0);
            this.editBoxSL.Name = "editBoxSL";
            this.editBoxSL.ReadOnly = true;
            this.editBoxSL.Size = new System.Drawing.Size(104, 23);
            this.editBoxSL.TabIndex = 6;
            // 
            // editBoxJE
            // 
            this.editBoxJE.AutoSize = false;
            this.editBoxJE.IsModified = false;
            this.editBoxJE.Location = new System.Drawing.Point(560, 0);
            this.editBoxJE.Name = "editBoxJE";
            this.editBoxJE.ReadOnly = true;
            this.editBoxJE.Size = new System.Drawing.Size(104, 23);
            this.editBoxJE.TabIndex = 5;
            // 
            // editBoxDJ
            // 
            this.editBoxDJ.AutoSize = false;
            this.editBoxDJ.IsModified = false;
            this.editBoxDJ.Location = new System.Drawing.Point(456, 0);
            this.editBoxDJ.Name = "editBoxDJ";
            this.editBoxDJ.Size = new System.Drawing.Size(104, 23);
            this.editBoxDJ.TabIndex = 4;
            this.editBoxDJ.Validated += new System.EventHandler(this.EditBoxValueChanged);
            this.editBoxDJ.Enter += new System.EventHandler(this.editBoxHWMC_Enter);
            // 
            // editBoxNUM
            // 
            this.editBoxNUM.AutoSize = false;
            this.editBoxNUM.IsModified = false;            
            this.editBoxNUM.Location = new System.Drawing.Point(352, 0);
            this.editBoxNUM.Name = "editBoxNUM";
            this.editBoxNUM.Size = new System.Drawing.Size(104, 23);
            this.editBoxNUM.TabIndex = 3;
            this.editBoxNUM.Validated += new System.EventHandler(this.EditBoxValueChanged);            
            this.editBoxNUM.Enter += new System.EventHandler(this.editBoxHWMC_Enter);
            // 
            // UserControlSB051Row
            // 
            this.Controls.Add(this.editBoxZSPM);
            this.Controls.Add(this.editBoxHWMC);
            this.Controls.Add(this.editBoxGZXH);
            this.Controls.Add(this.editBoxSE);
            this.Controls.Add(this.editBoxSL);
            this.Controls.Add(this.editBoxJE);
            this.Controls.Add(this.editBoxDJ);
            this.Controls.Add(this.editBoxNUM);
            this.Name = "UserControlSB051Row";
            this.Size = new System.Drawing.Size(872, 23);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 征收品目
        /// </summary>
        public string ZSPMDM
        {get { return editBoxZSPM.ComboBox.SelectedValue as string; }}
        
        /// <summary>
        /// 销售额
        /// </summary>
        public decimal XSE { get { return editBoxJE.Value; } }
        
        /// <summary>
        /// 税额
        /// </summary>
        public decimal SE { get { return editBoxSE.Value; } }

        /// <summary>
        /// 返回数据模型DataRow
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.SB051.ZzsBodyDataRowsRow DataRow
        {
            get
            {
                if (editBoxZSPM.ComboBox.SelectedValue != null && (editBoxZSPM.ComboBox.SelectedValue as string) != string.Empty)
                {
                    DataRow zspmRow = sourceZSPMTable.Rows.Find(editBoxZSPM.ComboBox.SelectedValue);
                    ZzsBodyDataRowsRow row = new ZzsBodyDataRowsRow();
                    row.ZSPMDM = editBoxZSPM.ComboBox.SelectedValue as string;
                    row.ZSPMMC = zspmRow["ZSPMMC"] as string;
                    row.XSE = editBoxJE.Value.ToString();
                    row.SL = (editBoxSL.Value / 100).ToString();
                    row.GZXH = editBoxGZXH.Text;
                    row.HWMC = editBoxHWMC.Text;
                    row.JLDW = string.Empty;
                    row.SE = editBoxSE.Value.ToString();
                    row.SHUL = editBoxNUM.Value.ToString();
                    row.DJ = editBoxDJ.Value.ToString();
                    row.YJLX = YJLX;
                    row.YJLXMC = YJLX == "10" ? "辅导期预缴" : "一般增值税预缴";
                    return row;
                }
                return null;
            }
        }

        /// <summary>
        /// 加载申报表控件 (表体)
        /// </summary>
        /// <param name="szpmTable">品目数据源</param>
        /// <param name="dataRow">申报表数据行</param>
        public void LoadZenmetorControl(DataTable szpmTable, ZzsBodyDataRowsRow dataRow)
        {
            if (NsrEnvironment.CurFolder == FolderType.Input)
            {//录入卷需要加载可选列表，并且合计时完成预缴税额值
                sourceZSPMTable = szpmTable;
                editBoxZSPM.ComboBox.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
                editBoxZSPM.ComboBox.DisplayMember = "ZSPMMC";
                editBoxZSPM.ComboBox.ValueMember = "ZSPMDM";
                editBoxZSPM.ComboBox.DataSource = new DataView(szpmTable);
                editBoxZSPM.Value = dataRow == null ? string.Empty : dataRow.ZSPMDM;                                
                editBoxZSPM.ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
                Caculate(); 
            }
            else
            {//申报卷不需要加载可选列表，但需要同时加载税品名和税率的值
                editBoxZSPM.TextBox.Text = dataRow == null ? string.Empty : dataRow.ZSPMMC;
                editBoxSL.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.SL) * 100;
            }
            editBoxHWMC.Text = dataRow == null ? string.Empty : dataRow.HWMC;
            editBoxGZXH.Text = dataRow == null ? string.Empty : dataRow.GZXH;
            editBoxNUM.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.SHUL);
            editBoxDJ.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.DJ);
            if (NsrEnvironment.CurFolder == FolderType.Input)
                EditBoxValueChanged(null, null); //完成预缴税额计算及合计
            else
            {
                editBoxJE.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.XSE);
                editBoxSE.Value = dataRow == null ? 0 : StaticLib.ToDecimal(dataRow.SE);
            }
            Enabled = NsrEnvironment.CurFolder == FolderType.Input;
            foreach (Control control in Controls)
            {
                if (control is TextBox) (control as TextBox).BackColor = (control as TextBox).ReadOnly ? Bravotix.Qyd.Data.SbxmBase.InActiveTextBoxBackColor : Color.White;
                else if (control is UserControlComboEditBox) (control as UserControlComboEditBox).TextBox.BackColor = Enabled ? Color.White : Bravotix.Qyd.Data.SbxmBase.InActiveTextBoxBackColor;
            }
        }

        /// <summary>
        /// 自动计算预征缴款金额
        /// </summary>
        public void Caculate()
        {
            string zspm = editBoxZSPM.ComboBox.SelectedValue as string;
            if (zspm != null && zspm != string.Empty)
            {
                DataRow zspmRow = sourceZSPMTable.Rows.Find(zspm);
                editBoxSL.Value = YJLX == "10" ? 4 : StaticLib.ToDecimal(zspmRow["SL"] as string) * 100;
                EditBoxValueChanged(null, null);
            }
            else
            {
                foreach (Control o in Controls)
                    if (o is EditBox)
                        (o as EditBox).Value = 0;
                    else if (o is TextBox)
                        (o as TextBox).Text = string.Empty;
                //必须要显式出发这个事件，给表头选择框发出变化事件
                if (ValueChanged != null) ValueChanged(null, null);
            }
        }

        private void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (BeforeZSPMSelect != null)
            {
                CancelEventArgs e1 = new CancelEventArgs();
                BeforeZSPMSelect(this, e1);
                if (e1.Cancel)
                {
                    editBoxZSPM.ComboBox.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
                    if (previousValue == null) editBoxZSPM.Value = string.Empty;
                    else editBoxZSPM.Value = previousValue;
                    editBoxZSPM.ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
                }
            }
            Caculate();
            if (ZSPMChanged != null) ZSPMChanged(this, e);
        }

        /// <summary>
        /// 计算相关数值
        /// </summary>
        private void EditBoxValueChanged(object sender, EventArgs e)
        {
            string zspmdm = editBoxZSPM.ComboBox.SelectedValue as string;
            if (zspmdm != null && zspmdm != string.Empty)
            {//重新计算销售额和预缴税额
                editBoxJE.Value = editBoxNUM.Value * editBoxDJ.Value;
                editBoxSE.Value = editBoxJE.Value * editBoxSL.Value / 100;
                if (ValueChanged != null) ValueChanged(sender, e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 13)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void editBoxHWMC_Enter(object sender, EventArgs e)
        {
            string zspmdm = editBoxZSPM.ComboBox.SelectedValue as string;
            if (zspmdm == null || zspmdm == string.Empty)
            {
                MessageBox.Show(this, "请先选择税目！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                editBoxZSPM.Focus();
            }
        }

        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            previousValue = editBoxZSPM.ComboBox.SelectedValue;
        }

        /// <summary>
        /// 用户控件界面发生变化时发生的事件，传递给客户端报表。
        /// </summary>
        private void editBox_TextChanged(object sender, System.EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(null, null);
        }
    }
}
