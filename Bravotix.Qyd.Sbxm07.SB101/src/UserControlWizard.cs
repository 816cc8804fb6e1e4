/*
 * Lists the fill-in steps of the declaration as a vertical column of wizard items and turns a
 * click on any item into an action of FormSB101.Instance. LoadZenmetorControl rebuilds the list
 * from the current folder, the FB3BZ flag and ShowWHSYJSF, so all three must be set before it
 * runs. The form calls the Update methods and AddFj after its own state changes, and each
 * refreshes only the items whose titles contain a key word. AddFj also shows a summary of one
 * attachment on the right, either in fj2 or as text in labelFj.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.Zzs;

    /// <summary>
    /// 填写向导（FormSB101 的第一页）：按填写顺序列出各步（UserControlWizardItem），点击一步即转到
    /// 相应的表或执行相应的操作（品目、附件、审核、保存）；完成的步骤由窗体的标志画上完成记号。
    /// 右侧显示已添加附件的摘要（AddFj）。
    /// </summary>
    public class UserControlWizard : UserControlSBXMBase
    {
        private Panel panelItems;
        private Label labelFjTitle;
        private Label labelFj;
        private UserControlFj2 fj2;
        private ArrayList items = new ArrayList();

        /// <summary>已有的附件</summary>
        public TypeFj Fj;

        /// <summary>是否填写文化事业建设费申报表</summary>
        public bool ShowWHSYJSF;

        public UserControlWizard()
        {
            panelItems = new Panel();
            // The steps occupy the left 400 pixels, and the attachment title and summary start at
            // x 430.
            panelItems.SetBounds(8, 8, 400, 480);
            panelItems.BackColor = Color.Transparent;
            labelFjTitle = new Label();
            labelFjTitle.SetBounds(430, 16, 380, 20);
            labelFjTitle.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            labelFj = new Label();
            labelFj.SetBounds(430, 40, 380, 200);
            fj2 = new UserControlFj2();
            // fj2 sits exactly where labelFj sits, and AddFj shows one or the other.
            fj2.Location = new Point(430, 40);
            fj2.Visible = false;
            panelContent.Controls.AddRange(new Control[] { panelItems, labelFjTitle, labelFj, fj2 });
        }

        public override string Title
        {
            get { return "填写向导"; }
        }

        /// <summary>向导不是签名的表：没有签名项（也没有显示签名的标签）</summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get { return null; }
        }

        private FormSB101 mainForm
        {
            get { return FormSB101.Instance; }
        }

        /// <summary>已添加的附件代码</summary>
        public ArrayList FjList
        {
            get
            {
                ArrayList list = new ArrayList();
                // Column 0 of FormFjLxxz.Attachments holds the code. The list keeps the table's
                // order and contains only the codes the form reports as added.
                for (int i = 0; i < FormFjLxxz.Attachments.GetLength(0); i++)
                    if (mainForm.FjAdded(FormFjLxxz.Attachments[i, 0]))
                        list.Add(FormFjLxxz.Attachments[i, 0]);
                return list;
            }
        }

        /// <summary>按当前申报表列出各步</summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Items are rebuilt from scratch on every load, so their indexes restart at 1 and
            // their positions at 0.
            panelItems.Controls.Clear();
            items.Clear();
            bool toSend = NsrEnvironment.CurFolder == FolderType.ToSend;
            // The steps that act on the declaration ("检查品目核定", "添加附件", "审核", "保存") appear only in
            // the to-send folder.
            if (toSend)
                AddItem("检查品目核定");
            AddItem("填写FB101" + UserControlXSMX.Instance.Title);
            AddItem("填写FB103" + UserControlJXSEMX.Instance.Title);
            if (mainForm.FB3BZ == "1")
                AddItem("填写FB104" + UserControlJCXMMX.Instance.Title);
            AddItem("填写FB107" + UserControlGDZCJXSEDK.Instance.Title);
            if (ShowWHSYJSF)
                AddItem("填写" + UserControlWHSYJSF.Instance.Title);
            AddItem("填写SB101" + UserControlNSSBB.Instance.Title);
            if (toSend)
            {
                AddItem("添加附件");
                AddItem("审核");
                AddItem("保存");
            }
            // The attachment summary is cleared on every load.
            labelFjTitle.Text = string.Empty;
            labelFj.Text = string.Empty;
            fj2.Visible = false;
        }

        private void AddItem(string title)
        {
            UserControlWizardItem item = new UserControlWizardItem();
            // Index is 1-based, and items stack downward with a 6-pixel gap, so the third sits at
            // y = 2 × (Height + 6).
            item.Index = items.Count + 1;
            item.Title = title;
            item.Location = new Point(0, items.Count * (item.Height + 6));
            item.OnWizard += new EventHandler(item_OnWizard);
            items.Add(item);
            panelItems.Controls.Add(item);
        }

        private void item_OnWizard(object sender, EventArgs e)
        {
            // Dispatch is by title text, and the order of the tests matters: "品目核定" and the exact
            // titles are tested first, then the table codes that LoadZenmetorControl builds into
            // the titles. Any title not matched falls through to the cultural fee page, whose
            // title carries no code.
            string title = (sender as UserControlWizardItem).Title;
            if (title.IndexOf("品目核定") >= 0)
                mainForm.ShowSZPM();
            else if (title == "添加附件")
                mainForm.AddFj(string.Empty);
            else if (title == "审核")
                mainForm.Check(true);
            else if (title == "保存")
                mainForm.Save();
            else if (title.IndexOf("FB101") >= 0)
                mainForm.SelectUserControl(typeof(UserControlXSMX));
            else if (title.IndexOf("FB103") >= 0)
                mainForm.SelectUserControl(typeof(UserControlJXSEMX));
            else if (title.IndexOf("FB104") >= 0)
                mainForm.SelectUserControl(typeof(UserControlJCXMMX));
            else if (title.IndexOf("FB107") >= 0)
                mainForm.SelectUserControl(typeof(UserControlGDZCJXSEDK));
            else if (title.IndexOf("SB101") >= 0)
                mainForm.SelectUserControl(typeof(UserControlNSSBB));
            else
                mainForm.SelectUserControl(typeof(UserControlWHSYJSF));
        }

        private void RefreshItems(string key)
        {
            // Matching is by substring, so the key "附件" refreshes the "添加附件" step.
            foreach (UserControlWizardItem item in items)
                if (item.Title.IndexOf(key) >= 0)
                    item.RefreshStatus();
        }

        /// <summary>审核状态改变</summary>
        public void UpdateCheck()
        {
            RefreshItems("审核");
        }

        /// <summary>保存状态改变</summary>
        public void UpdateSaveStatus()
        {
            RefreshItems("保存");
        }

        /// <summary>品目改变</summary>
        public void UpdatePM()
        {
            RefreshItems("品目核定");
        }

        /// <summary>附件添加或删除后</summary>
        public void UpateFjStatus()
        {
            RefreshItems("附件");
            // After a change, the attachment summary stays hidden until AddFj shows one again.
            labelFjTitle.Text = string.Empty;
            labelFj.Text = string.Empty;
            fj2.Visible = false;
        }

        /// <summary>显示已添加附件 dm 的摘要</summary>
        public void AddFj(string dm)
        {
            RefreshItems("附件");
            string name = dm;
            // If the code appears in the table, its name is appended; otherwise the bare code is
            // shown.
            for (int i = 0; i < FormFjLxxz.Attachments.GetLength(0); i++)
                if (FormFjLxxz.Attachments[i, 0] == dm)
                    name = dm + " " + FormFjLxxz.Attachments[i, 1];
            labelFjTitle.Text = "附件：" + name;
            fj2.Fj = Fj;
            // The form view is used only for PB007, and only when Fj holds PB007 or PB007JB data;
            // otherwise the text summary below is used.
            fj2.Visible = dm == "PB007" && Fj != null && (Fj.PB007 != null || Fj.PB007JB != null);
            if (fj2.Visible)
            {
                labelFj.Text = string.Empty;
                fj2.LoadFj(dm);
                return;
            }
            // PB012 is summarised from the form's own totals with thousands separators, so 12345.6
            // shows as 12,345.60.
            if (dm == "PB012")
                labelFj.Text = "份数：" + mainForm.NCPFS + "\r\n金额：" + mainForm.NCPJE.ToString("#,##0.00") + "\r\n税额：" + mainForm.NCPSE.ToString("#,##0.00");
            else
            {
                // Other codes are read from the TypeFj field with the same name. A missing field,
                // a null Fj or a value that is not a TypeFjmx all give an empty summary.
                System.Reflection.FieldInfo field = typeof(TypeFj).GetField(dm);
                labelFj.Text = Describe(Fj == null || field == null ? null : field.GetValue(Fj) as TypeFjmx);
            }
        }

        private static string Describe(TypeFjmx fjmx)
        {
            if (fjmx == null)
                return string.Empty;
            // Each item goes on its own line, and each stored path follows on a line of its own.
            string text = "所属月份：" + fjmx.SSNY + "\r\n份数：" + fjmx.FS + "\r\n金额：" + fjmx.JE + "\r\n税额：" + fjmx.SE;
            if (fjmx.PATH != null)
                foreach (string path in fjmx.PATH)
                    text += "\r\n" + path;
            return text;
        }
    }
}
