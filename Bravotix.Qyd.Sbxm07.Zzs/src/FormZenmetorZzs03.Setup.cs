/*
 * Holds the shared setup steps of the VAT return form. ReadDjNsrxx loads the latest registration
 * record and sets the category code and the guided-period flag, which decide whether the form
 * treats the filer as a general taxpayer. SetFormEnable and SetButton gate the toolbar by the
 * current folder and bHeding. SetFJ copies saved attachment figures onto the schedules and then
 * rebuilds the attachment branch of the tree through GenFuJianTreeNode. The Load handler fills the
 * status bar and, for a guided-period taxpayer, adds the FB007 and FB008 nodes and runs the
 * pending-deduction loaders.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// What FormZenmetorZzs03's other pieces call: the
    /// taxpayer's registration (ReadDjNsrxx: a general taxpayer, its category, whether it is under
    /// guidance), the attachments' tree nodes (GenFuJianTreeNode) and their figures on the schedules
    /// (SetFJ), the form's enabled state and buttons, and its Load.
    /// </summary>
    public partial class FormZenmetorZzs03
    {
        /// <summary>辅导期一般纳税人（先比对后抵扣：抵扣清单在待抵扣明细中选定）</summary>
        private bool fdqybnsr = false;

        /// <summary>
        /// 读入登记信息（DJ_NSRXX）：增值税企业类别与辅导期标志（纳税人类型 25）。纳税人类型为小规模（10）或非增值税纳税人（90），
        /// 或没有登记信息时，不是一般纳税人。
        /// </summary>
        private bool ReadDjNsrxx()
        {
            dj_nsrxx = null;
            // Only files whose names contain DJ_NSRXX are read. When several match, the last one
            // in sorted name order is used.
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*.xml");
            if (files.Length > 0)
            {
                Array.Sort(files);
                dj_nsrxx = StaticLib.DeSerialize(files[files.Length - 1], typeof(DJ_NSRXX)) as DJ_NSRXX;
            }
            if (dj_nsrxx == null)
            {
                // When no file matches or deserialization gives null, an empty record replaces
                // null so later reads of dj_nsrxx need no null check. In that case zzsqylbdm and
                // fdqybnsr keep their previous values.
                dj_nsrxx = new DJ_NSRXX();
                return false;
            }
            zzsqylbdm = dj_nsrxx.VatEnterpriseCategoryCode;
            fdqybnsr = dj_nsrxx.ZZSNSLXDM == "25";
            // Any non-empty code other than "10" and "90" counts as a general taxpayer. For
            // example, "25" returns true and also sets fdqybnsr.
            return dj_nsrxx.ZZSNSLXDM != null && dj_nsrxx.ZZSNSLXDM.Length > 0 && dj_nsrxx.ZZSNSLXDM != "10" && dj_nsrxx.ZZSNSLXDM != "90";
        }

        /// <summary>没有核定时（确认后）整张表不可用</summary>
        private void SetFormEnable(bool enable)
        {
            panelBody.Enabled = enable;
            // The add and delete buttons are left as they are here.
            toolBarSave.Enabled = toolBarCheck.Enabled = toolBarImport.Enabled = toolBarAttachment.Enabled = enable;
        }

        /// <summary>只有申报目录中的申报表可以保存、审核、导入、添加附件</summary>
        private void SetButton()
        {
            // Editing needs both the outbox folder and a confirmed assessment (bHeding).
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend && bHeding;
            toolBarSave.Enabled = toolBarCheck.Enabled = toolBarAttachment.Enabled = editable;
            // When editable, import, add and delete keep their current state. Otherwise all three
            // are turned off.
            if (!editable)
                toolBarImport.Enabled = toolBarAdd.Enabled = toolBarDel.Enabled = false;
        }

        /// <summary>
        /// 附件目录（第二个根节点）：每个已添加的附件一个节点，农产品抵扣清单两个；须报送车辆识别代码清单时
        /// 申报表下有其节点。selectFirst 时选中第一个附件。
        /// </summary>
        private void GenFuJianTreeNode(bool selectFirst)
        {
            // The PB010 node is added or removed before the rebuild, which touches only root nodes
            // from index 1 on.
            if (zenmetorClsbdm.hasDmqd)
                AddTreeNodePB010();
            else
                RemoveTreeNodePB010();
            // Every root after the first is dropped, so index 0, the return's own branch, survives
            // and the attachment branch is always built anew.
            while (treeViewZenmetor.Nodes.Count > 1)
                treeViewZenmetor.Nodes.RemoveAt(1);
            TreeNode root = new TreeNode("附件", 7, 8);
            if (zzsFjmx != null)
            {
                // Nodes follow this fixed order whatever order the attachments were added in.
                // PB007 gets one node under PB007NAME, which also stands for the PB008 and PB009
                // entries made with it.
                TypeFjmx[] lists = { zzsFjmx.PB001, zzsFjmx.PB002, zzsFjmx.PB003, zzsFjmx.PB004, zzsFjmx.PB005 };
                foreach (TypeFjmx fjmx in lists)
                    if (fjmx != null)
                        root.Nodes.Add(new TreeNode(fjmx.FJMC, 0, 4));
                if (zzsFjmx.PB007 != null)
                    root.Nodes.Add(new TreeNode(PB007NAME, 0, 4));
                if (zzsFjmx.PB014 != null)
                    root.Nodes.Add(new TreeNode(zzsFjmx.PB014.FJMC, 0, 4));
            }
            if (zenmetorClsbdm.ExistNCP)
            {
                root.Nodes.Add(new TreeNode("农产品普通发票抵扣清单", 0, 4));
                root.Nodes.Add(new TreeNode("农产品收购凭证抵扣清单", 0, 4));
            }
            // With no attachment and no farm produce list, no attachment root is added, so the
            // tree shows only the return.
            if (root.Nodes.Count == 0)
                return;
            treeViewZenmetor.Nodes.Add(root);
            root.Expand();
            if (selectFirst)
                treeViewZenmetor.SelectedNode = root.Nodes[0];
        }

        /// <summary>保存过的附件：其份数、金额、税额交给各附表，并列入附件目录</summary>
        private void SetFJ(TypeFj fj)
        {
            // Each attachment present sets its flag and figures on the schedule it feeds. An
            // absent attachment leaves that schedule's values as they were.
            if (fj.PB001 != null)
            {
                zenmetorJxsemx.DkzyDlbz = true;
                zenmetorJxsemx.DkzyFs = StaticLib.ToInt(fj.PB001.FS);
                zenmetorJxsemx.DkzyJe = StaticLib.ToDecimal(fj.PB001.JE);
                zenmetorJxsemx.DkzySe = StaticLib.ToDecimal(fj.PB001.SE);
            }
            if (fj.PB002 != null)
            {
                zenmetorJxsemx.YsfpdklDlbz = true;
                zenmetorJxsemx.YsfpdklFs = StaticLib.ToInt(fj.PB002.FS);
                zenmetorJxsemx.YsfpdklJe = StaticLib.ToDecimal(fj.PB002.JE);
                zenmetorJxsemx.YsfpdklSe = StaticLib.ToDecimal(fj.PB002.SE);
            }
            if (fj.PB003 != null)
            {
                zenmetorJxsemx.FjwzDlbz = true;
                zenmetorJxsemx.FjwzFs = StaticLib.ToInt(fj.PB003.FS);
                zenmetorJxsemx.FjwzJe = StaticLib.ToDecimal(fj.PB003.JE);
                zenmetorJxsemx.FjwzSe = StaticLib.ToDecimal(fj.PB003.SE);
            }
            if (fj.PB004 != null)
            {
                // PB004 passes only its count and tax; no amount is set.
                zenmetorJxsemx.HgwspzDlbz = true;
                zenmetorJxsemx.HgwspzFs = StaticLib.ToInt(fj.PB004.FS);
                zenmetorJxsemx.HgwspzSe = StaticLib.ToDecimal(fj.PB004.SE);
            }
            if (fj.PB005 != null)
            {
                // The PB005 figures go to both the main return and the sales schedule.
                zenmetorNssbb.FjwzDlbz = zenmetorXsqkmx.FjwzDlbz = true;
                zenmetorNssbb.FjwzFs = zenmetorXsqkmx.FjwzFs = StaticLib.ToInt(fj.PB005.FS);
                zenmetorNssbb.FjwzJe = zenmetorXsqkmx.FjwzJe = StaticLib.ToDecimal(fj.PB005.JE);
            }
            if (fj.PB007 != null)
            {
                zenmetorXsqkmx.JdcDlbz = true;
                // The motor vehicle count comes from PB008's BQKJ, or 0 when there is no PB008,
                // while the amount comes from PB007.
                zenmetorXsqkmx.JdcFs = fj.PB008 == null ? 0 : StaticLib.ToInt(fj.PB008.BQKJ);
                zenmetorXsqkmx.JdcJe = StaticLib.ToDecimal(fj.PB007.JE);
            }
            GenFuJianTreeNode(false);
        }

        private void FormZenmetorZzs03_Load(object sender, EventArgs e)
        {
            statusBarPanelNsrsbh.Text = NsrBasicInfor.Nsrsbh;
            statusBarPanelNsrmc.Text = NsrBasicInfor.Nsrmc;
            treeViewZenmetor.ExpandAll();
            SetButton();
            // 辅导期一般纳税人：待抵扣明细（FB006、FB007、FB008）读入待抵扣发票（SB_FDQZYFPDKS）
            // 与已保存的选择；nothing else calls the page's loaders. FB006 stands in the tree for
            // every taxpayer, FB007 and FB008 follow it for these.
            if (fdqybnsr)
            {
                // Nodes[0] is the return's branch; these two nodes are appended after the nodes
                // already there.
                treeViewZenmetor.Nodes[0].Nodes.Add(new TreeNode("FB007运输发票待抵扣明细", 0, 4));
                treeViewZenmetor.Nodes[0].Nodes.Add(new TreeNode("FB008机动车发票待抵扣明细", 0, 4));
                userControlZYFPDKMX.LoadFB006Data();
                userControlZYFPDKMX.LoadPB002Data();
                userControlZYFPDKMX.LoadFB008Data();
                // 读入时附表二随之更新，不算修改（同 LoadZenmetorData）
                zenmetorJxsemx.Modified = false;
            }
        }
    }
}
