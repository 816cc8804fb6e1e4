/*
 * Shows the attachment dialog and turns the chosen file and figures into an entry of the return's
 * attachment record. The caller sets the public flags and environment before showing the dialog,
 * because OnLoad reads them to build the type list. Browse only fills the file path. OK checks the
 * input, copies the file into the outbox directory and stores a TypeFjmx (or a TypePB014) in
 * ZzsFjmx. Only then does OK set Fjlx and close the dialog. Cancel leaves ZzsFjmx and Fjlx
 * untouched.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 附件类型选择：the attachments the taxpayer may add to the return (which depends on its flags:
    /// 废旧物资 Fjwzbz, 机动车 Jdcbz, 外高桥保税区 BSQQNMYBZ), the file of the chosen one and its count,
    /// amount and tax. FormZenmetorZzs03.AddFj opens it: OK copies the file into the outbox, records it
    /// in ZzsFjmx under its code and gives its type (Fjlx). The 农产品 lists are typed in the form, so
    /// choosing PB012 asks for no file.
    /// </summary>
    public class FormFjLxxz : Form
    {
        /// <summary>
        /// The dropdown list style means only the listed type strings can be chosen, so each choice
        /// starts with its five-character PB code.
        /// </summary>
        private ComboBox comboType;
        private TextBox textFile;
        private Button buttonBrowse, buttonOK, buttonCancel;
        private NumericUpDown numericFs;
        private TextBox textJe, textSe;

        /// <summary>
        /// Set by the caller before the dialog is shown. Only "1" adds the PB005 type.
        /// </summary>
        public string Fjwzbz = "0";
        public bool Jdcbz;
        /// <summary>
        /// Owned by the caller. OK creates it when null and otherwise adds to it or replaces one of
        /// its entries, so entries of other types are kept.
        /// </summary>
        public TypeFj ZzsFjmx;
        /// <summary>辅导期一般纳税人</summary>
        public bool FDQNSR;
        public string ZZSQYLBDM;
        public NsrEnvironment Environment;
        public NsrBasicInfor BasicInfor;
        /// <summary>
        /// Only "1" adds the PB014 type.
        /// </summary>
        public string BSQQNMYBZ;
        /// <summary>选定的附件类型（如“PB001代开专用发票抵扣清单”）</summary>
        public string Fjlx = string.Empty;

        public FormFjLxxz()
        {
            Text = "添加附件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(460, 230);
            comboType = new ComboBox();
            comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            textFile = new TextBox();
            buttonBrowse = new Button();
            buttonBrowse.Text = "浏览...";
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            numericFs = new NumericUpDown();
            numericFs.Maximum = 1000000;
            textJe = new TextBox();
            textSe = new TextBox();
            string[] captions = { "附件类型", "附件文件", "份数", "金额", "税额" };
            Control[] editors = { comboType, textFile, numericFs, textJe, textSe };
            // The captions and editors arrays are paired by index. Each row sits 32 pixels below
            // the last, and the file box (index 1) is narrowed to 290 pixels to leave room for the
            // browse button at x 380.
            for (int i = 0; i < captions.Length; i++)
            {
                Label label = new Label();
                label.Text = captions[i];
                label.SetBounds(10, 14 + i * 32, 70, 22);
                editors[i].SetBounds(84, 12 + i * 32, i == 1 ? 290 : 366, 22);
                Controls.Add(label);
                Controls.Add(editors[i]);
            }
            buttonBrowse.SetBounds(380, 43, 70, 24);
            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(280, 192, 80, 26);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.SetBounds(370, 192, 80, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { buttonBrowse, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>纳税人可以添加的附件类型</summary>
        private string[] Types
        {
            get
            {
                // The list order is the dropdown order, and OnLoad selects index 0, so PB001 is
                // the default. The four base types and PB012 are always offered.
                ArrayList types = new ArrayList();
                types.Add("PB001代开专用发票抵扣清单");
                types.Add("PB002运输发票抵扣清单");
                types.Add("PB003废旧物资发票抵扣清单");
                types.Add("PB004海关完税凭证抵扣清单");
                if (Fjwzbz == "1")
                    types.Add("PB005废旧物资发票开具清单");
                if (Jdcbz)
                    types.Add("PB007机动车生产销售企业发票");
                types.Add("PB012农产品抵扣清单");
                if (BSQQNMYBZ == "1")
                    types.Add("PB014外高桥保税区区内贸易表");
                return (string[])types.ToArray(typeof(string));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list is rebuilt on load rather than in the constructor, because the flags are
            // fields set after construction.
            comboType.Items.Clear();
            comboType.Items.AddRange(Types);
            comboType.SelectedIndex = 0;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
                textFile.Text = dialog.FileName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // SelectedItem is null only when nothing is selected; in that case OK does nothing and
            // the dialog stays open.
            string type = comboType.SelectedItem as string;
            decimal je, se;
            if (type == null)
                return;
            // PB012 closes the dialog with only Fjlx set: no file, figures or ZzsFjmx entry are
            // taken.
            if (type.StartsWith("PB012"))
            {
                Fjlx = type;
                DialogResult = DialogResult.OK;
                return;
            }
            if (textFile.Text.Trim().Length == 0 || !File.Exists(textFile.Text.Trim()))
            {
                MessageBox.Show(this, "请选择附件文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A blank amount or tax is read as 0. Any other text must parse as a decimal under the
            // current culture, or the dialog stays open with a warning.
            if (!decimal.TryParse(textJe.Text.Trim().Length == 0 ? "0" : textJe.Text, out je) || !decimal.TryParse(textSe.Text.Trim().Length == 0 ? "0" : textSe.Text, out se))
            {
                MessageBox.Show(this, "金额、税额应为数值！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the bare file name is recorded in PATH, so the attachment is found by name in
            // the outbox. A file of the same name already there is overwritten.
            string name = Path.GetFileName(textFile.Text.Trim());
            string target = Path.Combine(Environment.ToSendDirectory, name);
            // When the chosen file is already the outbox copy, it is not copied onto itself.
            if (Path.GetFullPath(textFile.Text.Trim()) != Path.GetFullPath(target))
                File.Copy(textFile.Text.Trim(), target, true);
            // The period of the attachment is the month before SBNY, written as yyyyMM.
            string ssny = Environment.SBNY.AddMonths(-1).ToString("yyyyMM");
            if (ZzsFjmx == null)
                ZzsFjmx = new TypeFj();
            if (type.StartsWith("PB014"))
            {
                TypePB014 pb014 = new TypePB014();
                pb014.FJMC = type;
                pb014.SSNY = ssny;
                pb014.ZCPZJE = je.ToString();
                pb014.ZCFPS = numericFs.Value.ToString();
                pb014.PATH = name;
                ZzsFjmx.PB014 = pb014;
            }
            else
            {
                TypeFjmx fjmx = new TypeFjmx();
                fjmx.FJMC = type;
                fjmx.SSNY = ssny;
                fjmx.FS = numericFs.Value.ToString();
                fjmx.JE = je.ToString();
                fjmx.SE = se.ToString();
                fjmx.PATH = new string[] { name };
                fjmx.SourcePath = textFile.Text.Trim();
                // The first five characters are the PB code. Choosing a type again replaces its
                // earlier entry.
                switch (type.Substring(0, 5))
                {
                    case "PB001": ZzsFjmx.PB001 = fjmx; break;
                    case "PB002": ZzsFjmx.PB002 = fjmx; break;
                    case "PB003": ZzsFjmx.PB003 = fjmx; break;
                    case "PB004": ZzsFjmx.PB004 = fjmx; break;
                    case "PB005": ZzsFjmx.PB005 = fjmx; break;
                    // A PB007 attachment also creates the PB008 and PB009 entries from the same
                    // file. PB008's BQKJ takes the count, and PB009 takes the count and amount.
                    case "PB007":
                        ZzsFjmx.PB007 = fjmx;
                        ZzsFjmx.PB008 = new TypeJdclyc();
                        ZzsFjmx.PB008.FJMC = "PB008机动车销售统一发票领用存月报表";
                        ZzsFjmx.PB008.SSNY = ssny;
                        ZzsFjmx.PB008.BQKJ = fjmx.FS;
                        ZzsFjmx.PB008.PATH = new string[] { name };
                        ZzsFjmx.PB009 = new TypeJdccgl();
                        ZzsFjmx.PB009.FJMC = "PB009机动车销售统一发票存根联清单";
                        ZzsFjmx.PB009.SSNY = ssny;
                        ZzsFjmx.PB009.FS = fjmx.FS;
                        ZzsFjmx.PB009.JE = fjmx.JE;
                        ZzsFjmx.PB009.PATH = new string[] { name };
                        break;
                }
            }
            // Fjlx is set only once the entry is stored. Setting DialogResult then closes the
            // modal dialog.
            Fjlx = type;
            DialogResult = DialogResult.OK;
        }
    }
}
