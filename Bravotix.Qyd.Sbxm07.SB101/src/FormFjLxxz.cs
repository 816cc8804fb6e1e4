/*
 * Shows a fixed dialog listing the attachments in Attachments by code and name, marking those
 * whose code is in FjList as already added. Confirming with the button or a double-click stores
 * the chosen code in DM and closes with OK. Setting DM before showing the dialog preselects that
 * attachment once OnLoad fills the list.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 附件类型选择：列出可以随申报表报送的附件（PB…），已添加的（FjList 中的代码）标“已添加”；
    /// 确定时 DM 为选中附件的代码。
    /// </summary>
    public class FormFjLxxz : Form
    {
        /// <summary>附件代码与名称</summary>
        public static readonly string[,] Attachments = {
            { "PB001", "代开专用发票抵扣清单" },
            { "PB002", "运输发票抵扣清单" },
            { "PB003", "废旧物资发票抵扣清单" },
            { "PB004", "海关完税凭证抵扣清单" },
            { "PB005", "废旧物资发票开具清单" },
            { "PB007", "机动车销售发票" },
            { "PB010", "机动车车辆识别代码清单" },
            { "PB012", "农产品抵扣清单" },
            { "PB014", "外高桥保税区区内贸易表" } };

        private ListBox listAttachments;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Starts empty, so DM reads empty until a row is confirmed or DM is set.
        /// </summary>
        private string dm = string.Empty;

        /// <summary>已添加的附件代码</summary>
        public ArrayList FjList = new ArrayList();

        public FormFjLxxz()
        {
            Text = "添加附件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 280);
            listAttachments = new ListBox();
            listAttachments.SetBounds(12, 12, 336, 220);
            listAttachments.DoubleClick += new EventHandler(buttonOK_Click);
            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(192, 244, 74, 26);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(274, 244, 74, 26);
            Controls.AddRange(new Control[] { listAttachments, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>选中附件的代码</summary>
        public string DM
        {
            get { return dm; }
            // Selects the matching item only if the list is already filled; before OnLoad only dm
            // is stored, and OnLoad reapplies it through DM = dm.
            set
            {
                dm = value;
                for (int i = 0; i < Attachments.GetLength(0); i++)
                    if (Attachments[i, 0] == value && i < listAttachments.Items.Count)
                        listAttachments.SelectedIndex = i;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            listAttachments.Items.Clear();
            for (int i = 0; i < Attachments.GetLength(0); i++)
                listAttachments.Items.Add(Attachments[i, 0] + " " + Attachments[i, 1]
                    + (FjList != null && FjList.Contains(Attachments[i, 0]) ? "（已添加）" : string.Empty));
            DM = dm;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing and the dialog stays open.
            if (listAttachments.SelectedIndex < 0)
                return;
            // List items were added in Attachments order, so the selected index is also the row in
            // Attachments.
            dm = Attachments[listAttachments.SelectedIndex, 0];
            DialogResult = DialogResult.OK;
        }
    }
}
