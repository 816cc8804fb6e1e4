/*
 * A modal dialog that shows the shared policy page above OK and Cancel buttons and hands the
 * taxpayer's industry back through four public fields. Industry finds the selector among the step
 * page's direct children. OK refuses an empty selection, fills the fields from SB056Helper, and
 * only then sets DialogResult.OK.
 */
namespace Bravotix.Qyd.Sbxm07.SB056
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 固定资产加速折旧向导：shown for a new A return that has the depreciation table. It shows
    /// the policy (UserControlAssetStep1) with the choice of the taxpayer's industry; on 确定 the
    /// industry picked and the important industry it belongs to (SB056Helper.GetIndustryInfor)
    /// are the wizard's result, else all four are empty.
    /// </summary>
    public class FormAssetWizard : Form
    {
        private Panel panelStep;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// These four fields are only filled once OK succeeds, so they are meaningful only when the
        /// dialog returns DialogResult.OK.
        /// </summary>
        public string IndustryCode = string.Empty;
        public string IndustryName = string.Empty;
        public string ImportantIndustryCode = string.Empty;
        public string ImportantIndustryName = string.Empty;

        public FormAssetWizard()
        {
            Text = "固定资产加速折旧（扣除）";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(920, 600);
            panelStep = new Panel();
            panelStep.AutoScroll = true;
            panelStep.Dock = DockStyle.Fill;
            // The step page is a shared singleton. Adding it here takes it out of any earlier
            // parent, and its selection carries over between openings of the wizard.
            panelStep.Controls.Add(UserControlAssetStep1.Instance);
            Panel panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 40;
            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(720, 8, 80, 24);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.SetBounds(810, 8, 80, 24);
            // Cancel needs no handler: its DialogResult closes the modal dialog.
            buttonCancel.DialogResult = DialogResult.Cancel;
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            // The fill panel is added before the bottom panel, so the buttons dock first and the
            // step panel takes the rest.
            Controls.Add(panelStep);
            Controls.Add(panelButtons);
            // Enter runs OK's validation and Esc closes as Cancel.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>向导中选择行业的控件</summary>
        public UserControlIndustry Industry
        {
            get { return Find(UserControlAssetStep1.Instance); }
        }

        private static UserControlIndustry Find(Control parent)
        {
            // Only the step page's direct children are searched, and the first UserControlIndustry
            // wins. A nested inner selector is reached through that control's own IndustryCode.
            foreach (Control control in parent.Controls)
                if (control is UserControlIndustry)
                    return control as UserControlIndustry;
            return null;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string code = Industry.IndustryCode;
            // An empty code means nothing is selected; the dialog stays open with a warning.
            if (code.Length == 0)
            {
                MessageBox.Show(this, "请选择纳税人所属行业！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IndustryCode = code;
            IndustryName = SB056Helper.GetIndustryName(code);
            // The code is parsed as an integer for the important-industry lookup; the returned
            // array holds the code at index 0 and the name at 1.
            string[] important = SB056Helper.GetIndustryInfor(int.Parse(code));
            ImportantIndustryCode = important[0];
            ImportantIndustryName = important[1];
            DialogResult = DialogResult.OK;
        }
    }
}
