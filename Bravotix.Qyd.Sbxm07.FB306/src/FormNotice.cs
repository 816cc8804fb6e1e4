/*
 * Shows a fixed notice text in a fixed-size dialog with one OK button, centred on its parent and
 * kept out of the taskbar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.FB306
{
    /// <summary>
    /// 填表提示：the notice FormFB306 shows when the report is opened for editing:
    /// a dialog to read and close.
    /// </summary>
    public class FormNotice : Form
    {
        private Label labelNotice;
        private Button buttonOK;

        public FormNotice()
        {
            labelNotice = new Label();
            labelNotice.Location = new Point(16, 16);
            labelNotice.Size = new Size(440, 120);
            labelNotice.Text = "    营业税改征增值税试点企业请如实填写本表：\r\n"
                + "    一、企业税负变化计算情况：按应税服务项目逐行填写当期及累计数，软件计算增值税应纳税额、营业税应纳税额及税负变化额；\r\n"
                + "    二、固定资产更新情况；\r\n"
                + "    三、企业进项税额抵扣情况。\r\n"
                + "    表中累计数为本年1月至本期的合计数。";
            buttonOK = new Button();
            buttonOK.Text = "确定(&O)";
            // With DialogResult set, a click closes the dialog with OK, and AcceptButton lets
            // Enter do the same.
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(190, 146);
            Controls.Add(labelNotice);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            ClientSize = new Size(472, 184);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "填表说明";
        }
    }
}
