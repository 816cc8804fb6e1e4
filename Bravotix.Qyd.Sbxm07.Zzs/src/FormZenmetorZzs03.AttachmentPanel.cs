/*
 * Drives the tax return form's keyboard shortcuts, help lookup, tree icons, close prompt, layout
 * and attachment panel. Attachments are held in the zzsFjmx slots PB001 to PB014. ShowFjPanel
 * copies a slot's count, amount and tax into the annex and main table controls and shows its
 * details. linkLabelDelete_LinkClicked does the reverse: it clears the slot, deletes matching
 * files from the to-send folder and sets bFjModified so the close check offers to save.
 * SetControlCenter keeps the first control in panelZenmetor centred and switches the tables' tree
 * display, and DoZbA23 recomputes the main table whenever either annex reports a change.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor;
using Bravotix.Qyd.Data.Zenmetor.Zzs;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Data.Print;
using Bravotix.Qyd.Sbxm07.ZzsJdc;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    public partial class FormZenmetorZzs03 : Bravotix.Qyd.Data.SbxmBase
    {
        /// <summary>
        /// 键盘消息处理主程序
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // None of these shortcuts is swallowed: every key, these included, still falls through
            // to the base handler at the end.
            if (keyData == Keys.F12)
                this.showSzdzInfo();

            if (keyData == Keys.F1)
                this.ShowHelp();

            // CompareTo == 0 is true only for exactly Ctrl+S, not for Ctrl+Shift+S. It saves only
            // while the save button is enabled.
            if (keyData.CompareTo(Keys.S | Keys.Control) == 0 && toolBarSave.Enabled)
                this.Save();

            // Always returns the base result, so the handled shortcuts are not marked as consumed
            // and the focused control may still receive them.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Does nothing unless help.chm sits in the startup folder, and also does nothing while
        /// panelZenmetor holds no control.
        /// </summary>
        private void ShowHelp()
        {
            if (!System.IO.File.Exists(Application.StartupPath + "\\help.chm"))
                return;
            if (this.panelZenmetor.Controls.Count > 0)
            {
                System.Windows.Forms.Control ctl = this.panelZenmetor.Controls[0];
                // The topic is picked by the exact full type name of the first control in
                // panelZenmetor. Any other control, such as the attachment panel, opens the
                // general overview topic of the help file.
                switch (ctl.GetType().FullName)
                {
                    case "Bravotix.Qyd.Sbxm.Zzs.UserControlNssbb":
                        Help.ShowHelp(this, Application.StartupPath + "\\help.chm", "9增值税纳税申报表及其附列资料/5增值税纳税申报表填表说明.htm");
                        break;
                    case "Bravotix.Qyd.Sbxm.Zzs.UserControlXsqkmx":
                        Help.ShowHelp(this, Application.StartupPath + "\\help.chm", "9增值税纳税申报表及其附列资料/6增值税纳税申报表附列资料（表一）填表说明.htm");
                        break;
                    case "Bravotix.Qyd.Sbxm.Zzs.UserControlJxsemx":
                        Help.ShowHelp(this, Application.StartupPath + "\\help.chm", "9增值税纳税申报表及其附列资料/7增值税纳税申报表附列资料（表二）填表说明.htm");
                        break;
                    case "Bravotix.Qyd.Sbxm.Zzs.UserControlCpy":
                        Help.ShowHelp(this, Application.StartupPath + "\\help.chm", "9增值税纳税申报表及其附列资料/8成品油购销存情况明细表填表说明.htm");
                        break;
                    default:
                        Help.ShowHelp(this, Application.StartupPath + "\\help.chm", "9增值税纳税申报表及其附列资料/0增值税纳税申报表及其附列资料.htm");
                        break;
                }
            }
        }
        /// <summary>
        /// Reads the root node's state rather than the node in the event, so expanding any node
        /// re-syncs the root icon: image 8 when the root is open, 7 when it is closed.
        /// </summary>
        private void treeViewZenmetor_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (treeViewZenmetor.Nodes[0].IsExpanded)
            {
                treeViewZenmetor.Nodes[0].ImageIndex = 8;
                treeViewZenmetor.Nodes[0].SelectedImageIndex = 8;
            }
            else
            {
                treeViewZenmetor.Nodes[0].ImageIndex = 7;
                treeViewZenmetor.Nodes[0].SelectedImageIndex = 7;
            }
        }

        /// <summary>
        /// Same logic as the expand handler, so both events leave the root icon matching its
        /// current state.
        /// </summary>
        private void treeViewZenmetor_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (treeViewZenmetor.Nodes[0].IsExpanded)
            {
                treeViewZenmetor.Nodes[0].ImageIndex = 8;
                treeViewZenmetor.Nodes[0].SelectedImageIndex = 8;
            }
            else
            {
                treeViewZenmetor.Nodes[0].ImageIndex = 7;
                treeViewZenmetor.Nodes[0].SelectedImageIndex = 7;
            }
        }

        /// <summary>
        /// Returns true when the form may close. With any table or the attachment set modified, Yes
        /// returns Save's result, so a failed save keeps the form open; No discards the changes and
        /// returns true; Cancel returns false.
        /// </summary>
        private bool IsCloseReady()
        {
            if (zenmetorNssbb.Modified || zenmetorJxsemx.Modified || zenmetorXsqkmx.Modified || bFjModified || zenmetorClsbdm.Modified || zenmetorGdzcjxsedk.Modified || zenmetorLljgmssbmx.Modified)
            {
                DialogResult dr = MessageBox.Show("报表已修改，要保存吗？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    return Save();
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only asks about unsaved changes when the current folder is the draft folder and bHeding
        /// is true; in every other case the form closes without a prompt.
        /// </summary>
        private void FormZenmetorZzs03_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (NsrEnvironment.CurFolder == FolderType.ToDraft && bHeding == true)
            {
                if (!IsCloseReady())
                    e.Cancel = true;
            }
        }

        private void FormZenmetorZzs03_Resize(object sender, EventArgs e)
        {
            SetControlCenter();
        }

        private void panelZenmetor_Resize_1(object sender, EventArgs e)
        {
            SetControlCenter();
        }

        public void ShowPrompt(string msg)
        {
            statusBarPanelPrompt.Text = msg;
        }

        private void panel1_MouseEnter(object sender, MouseEventArgs e)
        {
            this.panelLeft.Width = 220;
        }

        /// <summary>
        /// Deletes the attachment whose title is shown in labelFjbt. Nothing happens when zzsFjmx
        /// is null or the user answers No. Each slot is matched by a case-insensitive substring
        /// test on its FJMC. The slot's upload flag, count, amount and tax in the annex controls
        /// are reset to false and zero, undoing what ShowFjPanel filled in.
        /// </summary>
        private void linkLabelDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strfjlx = labelFjbt.Text;
            TypeFjmx fjmx = null;
            string strConfirmFile = "";
            if (zzsFjmx != null)
            {
                if (MessageBox.Show(this, "确定要删除附件[" + strfjlx + "]吗？", "删除附件", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                //抵扣增值税专用发票抵扣清单
                if (zzsFjmx.PB001 != null && zzsFjmx.PB001.FJMC.ToUpper().IndexOf(strfjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB001;
                    zzsFjmx.PB001 = null;
                    this.zenmetorJxsemx.DkzyDlbz = false;
                    this.zenmetorJxsemx.DkzyFs = 0;
                    this.zenmetorJxsemx.DkzyJe = 0;
                    this.zenmetorJxsemx.DkzySe = 0;

                    strConfirmFile = "DKZZSZYFPDKL*";
                }
                //运输发票抵扣清单
                if (zzsFjmx.PB002 != null && zzsFjmx.PB002.FJMC.ToUpper().IndexOf(strfjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB002;
                    zzsFjmx.PB002 = null;
                    this.zenmetorJxsemx.YsfpdklDlbz = false;
                    this.zenmetorJxsemx.YsfpdklFs = 0;
                    this.zenmetorJxsemx.YsfpdklJe = 0;
                    this.zenmetorJxsemx.YsfpdklSe = 0;
                    strConfirmFile = "YSFPDKL*";
                }
                //发票版印有本企业抵扣专用（普通发票）纳
                if (zzsFjmx.PB003 != null && zzsFjmx.PB003.FJMC.ToUpper().IndexOf(strfjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB003;
                    zzsFjmx.PB003 = null;
                    this.zenmetorJxsemx.FjwzDlbz = false;
                    this.zenmetorJxsemx.FjwzFs = 0;
                    this.zenmetorJxsemx.FjwzJe = 0;
                    this.zenmetorJxsemx.FjwzSe = 0;
                    strConfirmFile = "FJWZFPDKL*";
                }
                //海关完税凭证抵扣清单
                if (zzsFjmx.PB004 != null && zzsFjmx.PB004.FJMC.ToUpper().IndexOf(strfjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB004;
                    zzsFjmx.PB004 = null;
                    this.zenmetorJxsemx.HgwspzDlbz = false;
                    this.zenmetorJxsemx.HgwspzFs = 0;
                    this.zenmetorJxsemx.HgwspzSe = 0;
                    strConfirmFile = "HGWSPZ*";
                }
                //废旧物资发票抵扣清单
                if (zzsFjmx.PB005 != null && zzsFjmx.PB005.FJMC.ToUpper().IndexOf(strfjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB005;
                    zzsFjmx.PB005 = null;
                    this.zenmetorNssbb.FjwzDlbz = false;
                    this.zenmetorNssbb.FjwzFs = 0;
                    this.zenmetorNssbb.FjwzJe = 0;
                    this.zenmetorXsqkmx.FjwzDlbz = false;
                    this.zenmetorXsqkmx.FjwzFs = 0;
                    this.zenmetorXsqkmx.FjwzJe = 0;
                    strConfirmFile = "FJWZFPCGL*";
                }

                // Vehicle invoice attachments are matched by the PB007 marker in the title rather
                // than by FJMC. PB007, PB008 and PB009 are cleared together because ShowFjPanel
                // reads all three of them.
                if (strfjlx.ToUpper().IndexOf("PB007") != -1)
                {
                    zzsFjmx.PB007 = null;
                    zzsFjmx.PB008 = null;
                    zzsFjmx.PB009 = null;
                    this.zenmetorXsqkmx.JdcDlbz = false;
                    this.zenmetorXsqkmx.JdcFs = 0;
                    this.zenmetorXsqkmx.JdcJe = 0;
                    strConfirmFile = "JDCFP*";
                }

                // PB014 is matched only when the title starts with it. Its file name is built from
                // the taxpayer number and the month before SBNY; when SBNY falls in January,
                // AddMonths(-1) also rolls the year back.
                if (strfjlx.ToUpper().IndexOf("PB014") == 0)
                {
                    zzsFjmx.PB014 = null;
                    strConfirmFile = string.Concat("gqbssb_", NsrBasicInfor.Nsrsbh, "_", NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM"), ".XML");
                }
                // The slot checks above are independent ifs, so the last one that matches sets the
                // pattern. GetFiles treats * as a wildcard: YSFPDKL*, for example, selects every
                // file in the to-send folder whose name starts with that prefix.
                string[] files = Directory.GetFiles(NsrEnvironment.ToSendDirectory, strConfirmFile);
                foreach (string strFileName in files)
                {
                    File.Delete(strFileName);
                }
            }
            else
                return;

            fjmx = null;
            // Marks the attachment set as changed so IsCloseReady asks about saving even when no
            // table was edited; the tree is then rebuilt without the removed entry.
            this.bFjModified = true;
            this.GenFuJianTreeNode(false);

            //防止异常
            if (zzsFjmx != null)
            {
                // When attachments remain, the first one in the order PB001, PB002, PB003, PB004,
                // PB005, PB007 is shown. If only PB014 remains, no ShowFjPanel call is made, the
                // tree is still expanded and the method returns.
                if (zzsFjmx.PB001 != null || zzsFjmx.PB002 != null ||
                    zzsFjmx.PB003 != null || zzsFjmx.PB004 != null ||
                    zzsFjmx.PB005 != null || zzsFjmx.PB007 != null ||
                    zzsFjmx.PB014 != null)
                {
                    if (zzsFjmx.PB001 != null)
                        ShowFjPanel(zzsFjmx.PB001.FJMC);
                    else if (zzsFjmx.PB002 != null)
                        ShowFjPanel(zzsFjmx.PB002.FJMC);
                    else if (zzsFjmx.PB003 != null)
                        ShowFjPanel(zzsFjmx.PB003.FJMC);
                    else if (zzsFjmx.PB004 != null)
                        ShowFjPanel(zzsFjmx.PB004.FJMC);
                    else if (zzsFjmx.PB005 != null)
                        ShowFjPanel(zzsFjmx.PB005.FJMC);
                    else if (zzsFjmx.PB007 != null)
                        ShowFjPanel(PB007NAME);
                    treeViewZenmetor.ExpandAll();
                    return;
                }
            }

            // With no attachments left, the main return table goes back into panelZenmetor after
            // RefreshData.
            this.panelZenmetor.Controls.Clear();
            this.RefreshData();
            this.panelZenmetor.Controls.Add(this.zenmetorNssbb);
        }

        /// <summary>
        /// Lays out only the first control in panelZenmetor and does nothing when the panel is
        /// empty; it runs on both form and panel resize.
        /// </summary>
        private void SetControlCenter()
        {
            if (this.panelZenmetor.Controls.Count > 0)
            {
                Control ctl = this.panelZenmetor.Controls[0];
                if (ctl is UserControlZYFPDKMX || ctl is UserControlClsbdm)
                {
                    ctl.Top = 16;
                    ctl.Height = this.panelZenmetor.Height - 32;
                }

                //设置农产品发票清单展示的宽度
                if (ctl is UserControlClsbdm)
                {
                    // The two farm-produce lists, found by the selected tree node's text, stretch
                    // to the panel width minus 16 pixels on each side. Every other list of this
                    // type keeps a fixed width of 614 pixels.
                    if (treeViewZenmetor.SelectedNode.Text == "农产品普通发票抵扣清单" || treeViewZenmetor.SelectedNode.Text == "农产品收购凭证抵扣清单")
                        ctl.Width = this.panelZenmetor.Width - 32;
                    else
                        ctl.Width = 614;
                }

                if (ctl.GetType().FullName != "System.Windows.Forms.Panel")
                {
                    // Centres horizontally only when the control fits. For example, a panel 800
                    // wide and a control 614 wide give Left = (800 - 614) / 2 = 93. A wider
                    // control keeps its old Left. A plain Panel, such as panelFj docked to fill,
                    // is skipped.
                    if (this.panelZenmetor.Width >= ctl.Width)
                    {
                        ctl.Left = (this.panelZenmetor.Width - ctl.Width) / 2;
                    }
                }
                // Below 700 pixels of panel width the main table and input-tax annex hide their
                // tree, so 699 hides it and 700 shows it.
                if (this.panelZenmetor.Width < 700)
                {
                    this.bShowTree = false;
                }
                else
                {
                    this.bShowTree = true;
                }
                this.zenmetorNssbb.ShowTree = this.bShowTree;
                this.zenmetorJxsemx.ShowTree = this.bShowTree;
            }
        }

        /// <summary>
        /// Shows the attachment named by fjlx and pushes its totals into the tables. One of three
        /// layouts is chosen: the PB014 control when fjlx starts with PB014, the vehicle layout
        /// panelFJ_2 for PB007, and otherwise panelFJ_1. If no slot matches, fjmx stays null and
        /// the last two layouts leave panelZenmetor unchanged.
        /// </summary>
        private void ShowFjPanel(string fjlx)
        {
            bool bIsJdcfpFj = false;
            TypeFjmx fjmx = null;
            // As in the delete handler, fjlx is matched case-insensitively as a substring of each
            // slot's FJMC. PB004 carries only count and tax. PB005 feeds the main and sales tables
            // instead of the input-tax annex.
            if (zzsFjmx != null)
            {
                //抵扣增值税专用发票抵扣清单
                if (zzsFjmx.PB001 != null && zzsFjmx.PB001.FJMC.ToUpper().IndexOf(fjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB001;
                    this.zenmetorJxsemx.DkzyDlbz = true;
                    this.zenmetorJxsemx.DkzyFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB001.FS);
                    this.zenmetorJxsemx.DkzyJe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB001.JE.ToString());
                    this.zenmetorJxsemx.DkzySe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB001.SE.ToString());
                }
                //运输发票抵扣清单
                if (zzsFjmx.PB002 != null && zzsFjmx.PB002.FJMC.ToUpper().IndexOf(fjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB002;
                    this.zenmetorJxsemx.YsfpdklDlbz = true;
                    this.zenmetorJxsemx.YsfpdklFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB002.FS);
                    this.zenmetorJxsemx.YsfpdklJe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB002.JE.ToString());
                    this.zenmetorJxsemx.YsfpdklSe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB002.SE.ToString());
                }
                //发票版印有本企业抵扣专用（普通发票）纳
                if (zzsFjmx.PB003 != null && zzsFjmx.PB003.FJMC.ToUpper().IndexOf(fjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB003;
                    this.zenmetorJxsemx.FjwzDlbz = true;
                    this.zenmetorJxsemx.FjwzFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB003.FS);
                    this.zenmetorJxsemx.FjwzJe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB003.JE.ToString());
                    this.zenmetorJxsemx.FjwzSe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB003.SE.ToString());
                }
                //海关完税凭证抵扣清单
                if (zzsFjmx.PB004 != null && zzsFjmx.PB004.FJMC.ToUpper().IndexOf(fjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB004;
                    this.zenmetorJxsemx.HgwspzDlbz = true;
                    this.zenmetorJxsemx.HgwspzFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB004.FS);
                    this.zenmetorJxsemx.HgwspzSe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB004.SE.ToString());
                }
                //废旧物资发票抵扣清单
                if (zzsFjmx.PB005 != null && zzsFjmx.PB005.FJMC.ToUpper().IndexOf(fjlx.ToUpper()) != -1)
                {
                    fjmx = zzsFjmx.PB005;
                    this.zenmetorNssbb.FjwzDlbz = true;
                    this.zenmetorNssbb.FjwzFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB005.FS);
                    this.zenmetorNssbb.FjwzJe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB005.JE.ToString());
                    this.zenmetorXsqkmx.FjwzDlbz = true;
                    this.zenmetorXsqkmx.FjwzFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB005.FS);
                    this.zenmetorXsqkmx.FjwzJe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB005.JE.ToString());
                }
                
                //销售汽车等特种发票情况明细表
                if (zzsFjmx.PB007 != null && fjlx.ToUpper().IndexOf("PB007") != -1)
                {
                    // The vehicle count comes from PB008.BQKJ, not PB007.FS, so PB008 has to be
                    // filled whenever PB007 is.
                    bIsJdcfpFj = true;
                    fjmx = zzsFjmx.PB007;
                    this.zenmetorXsqkmx.JdcDlbz = true;
                    this.zenmetorXsqkmx.JdcFs = Bravotix.Qyd.Util.StaticLib.ToInt(zzsFjmx.PB008.BQKJ);
                    this.zenmetorXsqkmx.JdcJe = Bravotix.Qyd.Util.StaticLib.ToDecimal(zzsFjmx.PB007.JE.ToString());
                }
            }

            // This branch reads zzsFjmx.PB014 directly, so it assumes zzsFjmx and its PB014 slot
            // are set when fjlx starts with PB014.
            if (fjlx.IndexOf("PB014") == 0)
            {
                //防止学说第二次填写PB014 没有清空panelFJContent的UserControlPB014 添加两个UserControlPB014的bug
                if (this.panelFJContent.Controls.Count == 2)
                {
                    UserControlPB014 control = new UserControlPB014();
                    control.Dock = DockStyle.Fill;
                    this.panelFJContent.Controls.Add(control);
                }

                // Only the first UserControlPB014 found is filled and brought to the front. It
                // gets the taxpayer number and the current PB014 slot, and labelFjbt then shows
                // that slot's FJMC.
                foreach (Control ctl in panelFJContent.Controls)
                {
                    if (ctl is UserControlPB014)
                    {
                        (ctl as UserControlPB014).NSRSBH = NsrBasicInfor.Nsrsbh;
                        (ctl as UserControlPB014).PB014 = this.zzsFjmx.PB014;

                        ctl.BringToFront();
                        this.panelZenmetor.Controls.Clear();
                        this.panelZenmetor.Controls.Add(this.panelFj);
                        this.panelFj.Dock = DockStyle.Fill;
                        this.labelFjbt.Text = this.zzsFjmx.PB014.FJMC;
                        break;
                    }
                }
            }
            else if (bIsJdcfpFj)
            {
                // The vehicle layout lists the first path of each of PB007, PB008 and PB009, so
                // all three slots and their PATH arrays must be present.
                this.panelFJ_1.Visible = false;
                this.panelFJ_2.Visible = true;
                this.panelFJ_2.BringToFront();
                if (fjmx != null)
                {
                    this.labelFjbt.Text = fjlx;
                    this.labelJdcFs.Text = fjmx.FS;
                    this.labelJdcJe.Text = Bravotix.Qyd.Util.StaticLib.ToDecimal(fjmx.JE).ToString("#,##0.#0");
                    this.labelJdcfpqd.Text = this.zzsFjmx.PB007.PATH[0];
                    this.labelJdcfplyc.Text = this.zzsFjmx.PB008.PATH[0];
                    this.labelJdcfpcgl.Text = this.zzsFjmx.PB009.PATH[0];

                    // SSNY is shown only when it has exactly six characters, read as yyyyMM and
                    // rewritten as a year-and-month label. ParseExact throws if those six
                    // characters are not a valid year and month.
                    if (fjmx.SSNY != null && fjmx.SSNY.Length == 6)
                        this.labelJdcSbssq.Text = DateTime.ParseExact(fjmx.SSNY, "yyyyMM", null).ToString("yyyy年MM月");

                    this.panelZenmetor.Controls.Clear();
                    this.panelZenmetor.Controls.Add(this.panelFj);
                    this.panelFj.Dock = DockStyle.Fill;
                }
            }
            else
            {
                this.panelFJ_1.Visible = true;
                this.panelFJ_2.Visible = false;
                this.panelFJ_1.BringToFront();
                if (fjmx != null)
                {
                    this.labelFjbt.Text = fjmx.FJMC;

                    // The labels are shared by every attachment, so captions and visibility are
                    // reset first; otherwise the PB004 or PB005 settings would carry over to the
                    // next attachment.
                    this.label7.Text = "金额：";
                    this.label8.Visible = true;
                    this.labelSe.Visible = true;
                    // The exact FJMC text decides this case. Here the amount label shows the tax
                    // and is recaptioned, and the separate tax line is hidden.
                    if (fjmx.FJMC == "PB004海关完税凭证抵扣清单")
                    {
                        this.label7.Text = "税额：";
                        this.label8.Visible = false;
                        this.labelSe.Visible = false;
                        this.labelFs.Text = fjmx.FS;
                        this.labelJe.Text = Bravotix.Qyd.Util.StaticLib.ToDecimal(fjmx.SE).ToString("##,###.#0");
                    }
                    else if (fjmx.FJMC == "PB005废旧物资发票开具清单")
                    {
                        this.label8.Visible = false;
                        this.labelSe.Visible = false;
                        this.labelFs.Text = fjmx.FS;
                        this.labelJe.Text = Bravotix.Qyd.Util.StaticLib.ToDecimal(fjmx.JE).ToString("##,###.#0");
                        this.labelSe.Text = Bravotix.Qyd.Util.StaticLib.ToDecimal(fjmx.SE).ToString("##,###.#0");
                    }
                    else
                    {
                        this.labelFs.Text = fjmx.FS;
                        this.labelJe.Text = Bravotix.Qyd.Util.StaticLib.ToDecimal(fjmx.JE).ToString("##,###.#0");
                        this.labelSe.Text = Bravotix.Qyd.Util.StaticLib.ToDecimal(fjmx.SE).ToString("##,###.#0");
                    }

                    // PATH[0] is the data file and PATH[1] its CRC file. With fewer than two
                    // entries both labels keep their previous text.
                    if (fjmx.PATH.Length >= 2)
                    {
                        this.labelFileName.Text = fjmx.PATH[0];
                        this.labelCRCFileName.Text = fjmx.PATH[1];
                    }

                    if (fjmx.SSNY != null && fjmx.SSNY.Length == 6)
                        this.labelSsny.Text = DateTime.ParseExact(fjmx.SSNY, "yyyyMM", null).ToString("yyyy年MM月");
                    // The attachment panel replaces whatever table was shown and fills
                    // panelZenmetor.
                    this.panelZenmetor.Controls.Clear();
                    this.panelZenmetor.Controls.Add(this.panelFj);
                    this.panelFj.Dock = DockStyle.Fill;
                }
            }
        }
        /// <summary>
        /// A change in the input-tax annex data triggers the same main table recalculation as a
        /// change in the sales annex.
        /// </summary>
        private void zenmetorJxsemx_OnFb2Changed(object sender, EventArgs e)
        {
            DoZbA23();
        }
        /// <summary>
        /// Recomputes A23 in the main table from the current sales and input-tax annex data. The
        /// exemption tax amount stays 0 unless the sales annex reports an exemption.
        /// </summary>
        private void DoZbA23()
        {
            decimal jianMianShuiE = 0;
            if (zenmetorXsqkmx.IsJianMian())
                jianMianShuiE = zenmetorXsqkmx.GetJianMianShuiE();

            zenmetorNssbb.CalculateA23(jianMianShuiE, zenmetorXsqkmx.XsqkmxData, zenmetorJxsemx.JxsemxData);
        }

        /// <summary>
        /// Changes in the sales annex also feed the main table recalculation, so A23 follows edits
        /// in either annex.
        /// </summary>
        private void zenmetorXsqkmx_OnFbyChanged(object sender, EventArgs e)
        {
            DoZbA23();
        }
    }
}
