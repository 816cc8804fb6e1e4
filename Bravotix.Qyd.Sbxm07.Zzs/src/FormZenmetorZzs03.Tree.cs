/*
 * Drives a form's navigation tree: selecting a node decides which editor control fills
 * panelZenmetor and which toolbar buttons are enabled for it. Several list nodes share one
 * control, userControlZYFPDKMX or zenmetorClsbdm, which is pointed at a different table or view
 * instead of being replaced. Events raised by those shared controls come back here: a change
 * pushes the list rows into zenmetorJxsemx, and a deletion clears the matching zzsFjmx slot,
 * zeroes totals on zenmetorJxsemx and prunes the tree. Pruning sets SelectedNode, which raises
 * AfterSelect again, so the panel follows the new selection.
 */
namespace Bravotix.Qyd.Sbxm07.Zzs
{
    using Bravotix.Qyd;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.Zzs;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Print;
    using Bravotix.Qyd.Sbxm07.ZzsJdc;
    using DevExpress.XtraPrinting;
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormZenmetorZzs03 : SbxmBase
    {
        /// <summary>
        /// Dispatches on the selected node's text. The text must match a case label exactly, and
        /// text with no case leaves the panel content as it was, changing only AutoScroll and
        /// Import.
        /// </summary>
        private void treeViewZenmetor_AfterSelect(object sender, TreeViewEventArgs e)
        {
			// Scrolling is switched off while controls are swapped and turned back on after the
			// switch. Import starts disabled, so it stays on only where a case enables it again.
			panelZenmetor.AutoScroll = false;
			toolBarImport.Enabled = false;
			string vtext = e.Node.Text;
			switch (vtext)
            {
                // The root node only enables Import and keeps whatever editor is already in the
                // panel.
                case "增值税纳税申报表及附列资料(适用一般纳税人)":
                    toolBarImport.Enabled = true;
                    break;
                // Each single-form case follows the same order: clear the panel, call RefreshData
                // before the editor is added, then focus its first control.
                case "SB001一般增值税申报表":
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = true;
                    toolBarPrint.Enabled = true;
                    toolBarAutofill.Enabled = true;
                    toolBarImport.Enabled = true;
                    panelZenmetor.Controls.Clear();
                    RefreshData();
                    panelZenmetor.Controls.Add(zenmetorNssbb);
                    zenmetorNssbb.SetFirstControlFocus();
                    break;
                case "FB013固定资产进项税额抵扣情况表":
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarAutofill.Enabled = false;
                    toolBarImport.Enabled = true;
                    toolBarPreview.Enabled = true;
                    toolBarPrint.Enabled = true;
                    panelZenmetor.Controls.Clear();
                    RefreshData();
                    panelZenmetor.Controls.Add(zenmetorGdzcjxsedk);
                    zenmetorGdzcjxsedk.SetFirstControlFocus();
                    break;
                case "FB014来料加工免税申报明细表":
                    toolBarAdd.Enabled = false;
                    // FB014 is the only single-form node that enables Delete.
                    toolBarDel.Enabled = true;
                    toolBarAutofill.Enabled = false;
                    toolBarImport.Enabled = true;
                    toolBarPreview.Enabled = true;
                    toolBarPrint.Enabled = true;
                    panelZenmetor.Controls.Clear();
                    RefreshData();
                    panelZenmetor.Controls.Add(zenmetorLljgmssbmx);
                    zenmetorLljgmssbmx.SetFirstControlFocus();
                    break;
                case "FB011本期销售情况明细":
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarAutofill.Enabled = false;
                    toolBarImport.Enabled = true;
                    toolBarPreview.Enabled = true;
                    toolBarPrint.Enabled = true;
                    panelZenmetor.Controls.Clear();
                    RefreshData();
                    panelZenmetor.Controls.Add(zenmetorXsqkmx);
                    zenmetorXsqkmx.SetFirstControlFocus();
                    break;
                case "FB012本期进项税额明细":
                    toolBarAutofill.Enabled = false;
                    toolBarImport.Enabled = true;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = true;
                    toolBarPrint.Enabled = true;
                    panelZenmetor.Controls.Clear();
                    RefreshData();
                    panelZenmetor.Controls.Add(zenmetorJxsemx);
                    zenmetorJxsemx.SetFirstControlFocus();
                    break;
                // These three deduction lists share the zenmetorClsbdm editor. ChangeView picks the
                // view from the node text, so it has to run before the control is added and
                // focused.
                case PB010NAME:
                case "农产品普通发票抵扣清单":
                case "农产品收购凭证抵扣清单":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = true;
                    toolBarDel.Enabled = true;
                    toolBarPreview.Enabled = true;
                    toolBarPrint.Enabled = true;
                    toolBarImport.Enabled = true;
                    zenmetorClsbdm.ChangeView(e.Node.Text);
                    panelZenmetor.Controls.Clear();
                    panelZenmetor.Controls.Add(zenmetorClsbdm);
                    zenmetorClsbdm.Focus();
                    break;
                // Import stays off from the reset at the top, and the other five buttons are
                // turned off here, so ShowFjPanel shows this list with no toolbar actions.
                case "PB001代开专用发票抵扣清单":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    ShowFjPanel(e.Node.Text);
                    break;
                case "PB002运输发票抵扣清单":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    ShowFjPanel(e.Node.Text);
                    break;
                case "PB003废旧物资发票抵扣清单":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    // With fdqybnsr set, this list opens in the shared userControlZYFPDKMX. The
                    // panel is cleared and the control added only when it is not already hosted,
                    // so moving between lists that use it only switches its data view.
                    if (fdqybnsr)
                    {
                        if (panelZenmetor.Controls.IndexOf(userControlZYFPDKMX) < 0)
                        {
                            panelZenmetor.Controls.Clear();
                            panelZenmetor.Controls.Add(userControlZYFPDKMX);
                        }
                        userControlZYFPDKMX.ChangeDataView("TablePB003", "废旧物资抵扣清单");
                    }
                    else
                        ShowFjPanel(e.Node.Text);
                    break;
                case "PB004海关完税凭证抵扣清单":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    if (fdqybnsr)
                    {
                        if (panelZenmetor.Controls.IndexOf(userControlZYFPDKMX) < 0)
                        {
                            panelZenmetor.Controls.Clear();
                            panelZenmetor.Controls.Add(userControlZYFPDKMX);
                        }
                        userControlZYFPDKMX.ChangeDataView("TablePB004", "海关完税凭证抵扣清单");
                    }
                    else
                        ShowFjPanel(e.Node.Text);
                    break;
                case "PB005废旧物资发票开具清单":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    ShowFjPanel(e.Node.Text);
                    break;
                case PB007NAME:
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    ShowFjPanel(e.Node.Text);
                    break;
                // These three cases change no toolbar button except the Import reset, so Add,
                // Delete, Preview, Print and Autofill keep the state left by the previously
                // selected node.
                case "FB006专用发票待抵扣明细":
                    if (panelZenmetor.Controls.IndexOf(userControlZYFPDKMX) < 0)
                    {
                        panelZenmetor.Controls.Clear();
                        panelZenmetor.Controls.Add(userControlZYFPDKMX);
                    }
                    userControlZYFPDKMX.ChangeDataView("TableFB006", "专用发票待抵扣明细");
                    break;
                case "FB007运输发票待抵扣明细":
                    if (panelZenmetor.Controls.IndexOf(userControlZYFPDKMX) < 0)
                    {
                        panelZenmetor.Controls.Clear();
                        panelZenmetor.Controls.Add(userControlZYFPDKMX);
                    }
                    // The FB007 node uses the table name "TablePB002", the same name that
                    // DKBZChanged and FJDeleted match on.
                    userControlZYFPDKMX.ChangeDataView("TablePB002", "运输发票待抵扣明细");
                    break;
                case "FB008机动车发票待抵扣明细":
                    if (panelZenmetor.Controls.IndexOf(userControlZYFPDKMX) < 0)
                    {
                        panelZenmetor.Controls.Clear();
                        panelZenmetor.Controls.Add(userControlZYFPDKMX);
                    }
                    userControlZYFPDKMX.ChangeDataView("TableFB008", "机动车发票待抵扣明细");
                    break;
                case "PB014外高桥保税区区内贸易表":
                    toolBarAutofill.Enabled = false;
                    toolBarAdd.Enabled = false;
                    toolBarDel.Enabled = false;
                    toolBarPreview.Enabled = false;
                    toolBarPrint.Enabled = false;
                    ShowFjPanel(e.Node.Text);
                    break;
            }
            panelZenmetor.AutoScroll = true;
            // Only the first hosted control is moved to the top before SetControlCenter runs. An
            // empty panel skips both steps.
            if (panelZenmetor.Controls.Count >= 1)
            {
                panelZenmetor.Controls[0].Top = 0;
                this.SetControlCenter();
            }
            // SetButton runs only when the current folder is Sbtop.
            if (NsrEnvironment.CurFolder == FolderType.Sbtop)
                SetButton();
            panelZenmetor.Invalidate();
        }

        /// <summary>
        /// Recenters the hosted editor whenever the panel changes size.
        /// </summary>
        private void panelZenmetor_Resize(object sender, EventArgs e)
        {
            this.SetControlCenter();
        }

        private void panelBody_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Searches the first root's direct children by text and adds the PB010 node only if none
        /// matches, so calling this again does not duplicate it. The new node uses image 0 and
        /// shows image 4 while selected.
        /// </summary>
        private void AddTreeNodePB010()
        {
            int i = 0;
            for (; i < treeViewZenmetor.Nodes[0].Nodes.Count; i++)
            {
                if (treeViewZenmetor.Nodes[0].Nodes[i].Text == PB010NAME) break;
            }
            if (i == treeViewZenmetor.Nodes[0].Nodes.Count)
                treeViewZenmetor.Nodes[0].Nodes.Add(new TreeNode(PB010NAME, 0, 4));
        }

        /// <summary>
        /// Removes only the first child of the first root whose text equals PB010NAME, and does
        /// nothing if there is none.
        /// </summary>
        private void RemoveTreeNodePB010()
        {
            for (int i = 0; i < treeViewZenmetor.Nodes[0].Nodes.Count; i++)
            {
                if (treeViewZenmetor.Nodes[0].Nodes[i].Text == PB010NAME)
                {
                    treeViewZenmetor.Nodes[0].Nodes.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs only when fdqybnsr is set. The shared list control passes its current table name as
        /// sender; any other sender becomes null and matches no case.
        /// </summary>
        private void userControlZYFPDKMX_DKBZChanged(object sender, EventArgs e)
        {
            if (fdqybnsr)
            {
                switch (sender as string)
                {
                    case "TableFB006":
                        // TableFB006 and TableFB008 pass the same two arrays, PB015 then PB011,
                        // but call different update methods on zenmetorJxsemx.
                        zenmetorJxsemx.UpdatePB011((QDMXPB011ROWS[])userControlZYFPDKMX.PB015, (QDMXPB011ROWS[])userControlZYFPDKMX.PB011);
                        break;
                    case "TablePB002":
                        zenmetorJxsemx.UpdatePB002((QDMXPB002ROWS[])userControlZYFPDKMX.PB002);
                        break;
                    case "TablePB003":
                        zenmetorJxsemx.UpdatePB003((QDMXPB003ROWS[])userControlZYFPDKMX.PB003);
                        break;
                    case "TablePB004":
                        // PB004 also passes the attachment data held in zzsFjmx.PB004, cast to
                        // TypeFjmx.
                        zenmetorJxsemx.UpdatePB004((QDMXPB004ROWS[])userControlZYFPDKMX.PB004, (TypeFjmx)zzsFjmx.PB004);
                        break;
                    case "TableFB008":
                        zenmetorJxsemx.UpdatePB015((QDMXPB011ROWS[])userControlZYFPDKMX.PB015, (QDMXPB011ROWS[])userControlZYFPDKMX.PB011);
                        break;
                }
            }
        }

        /// <summary>
        /// The sender names the table whose attachment was deleted. For each known table, the
        /// zzsFjmx slot is cleared, the matching flag and totals on zenmetorJxsemx are reset, and
        /// the rows still in the shared control are pushed again.
        /// </summary>
        private void userControlZYFPDKMX_FJDeleted(object sender, EventArgs e)
        {
            switch (sender as string)
            {
                case "TablePB002":
                    zzsFjmx.PB002 = null;
                    zenmetorJxsemx.YsfpdklDlbz = false;
                    zenmetorJxsemx.YsfpdklFs = 0;
                    zenmetorJxsemx.YsfpdklJe = 0;
                    zenmetorJxsemx.YsfpdklSe = 0;
                    zenmetorJxsemx.UpdatePB002((QDMXPB002ROWS[])userControlZYFPDKMX.PB002);
                    break;
                case "TablePB003":
                    zzsFjmx.PB003 = null;
                    zenmetorJxsemx.FjwzDlbz = false;
                    zenmetorJxsemx.FjwzFs = 0;
                    zenmetorJxsemx.FjwzJe = 0;
                    zenmetorJxsemx.FjwzSe = 0;
                    zenmetorJxsemx.UpdatePB003((QDMXPB003ROWS[])userControlZYFPDKMX.PB003);
                    break;
                case "TablePB004":
                    // The PB004 reset has no amount field to zero, only the flag, count and tax.
                    zzsFjmx.PB004 = null;
                    zenmetorJxsemx.HgwspzDlbz = false;
                    zenmetorJxsemx.HgwspzFs = 0;
                    zenmetorJxsemx.HgwspzSe = 0;
                    zenmetorJxsemx.UpdatePB004((QDMXPB004ROWS[])userControlZYFPDKMX.PB004, (TypeFjmx)zzsFjmx.PB004);
                    break;
                default:
                    break;
            }

            // When fdqybnsr is set, deleting TablePB002 keeps its tree node. Every other deletion
            // removes the selected node.
            if (fdqybnsr && (sender as string) == "TablePB002") return;

            TreeNode treenode = treeViewZenmetor.SelectedNode;
            // If the selected node is its parent's only child, the whole parent goes and selection
            // moves to the first child of the first root. Otherwise the parent's first remaining
            // child is selected. Either assignment raises AfterSelect again.
            if (treenode.Parent.Nodes.Count == 1)
            {
                treenode.Parent.Remove();
                treeViewZenmetor.SelectedNode = treeViewZenmetor.Nodes[0].Nodes[0];
            }
            else
            {
                TreeNode parent = treenode.Parent;
                treenode.Remove();
                treeViewZenmetor.SelectedNode = parent.Nodes[0];
            }
        }

        /// <summary>
        /// Prunes the tree after zenmetorClsbdm reports a deletion, treating the selected node and
        /// the remaining deduction-list nodes as one group.
        /// </summary>
        private void zenmetorClsbdm_Deleted(object sender, EventArgs e)
        {
            TreeNode treenode = treeViewZenmetor.SelectedNode;
            // When the parent holds exactly two children, the whole parent is removed. For
            // example, a parent with the PB010 node and one of the two named lists loses both.
            if (treenode.Parent.Nodes.Count == 2)
            {
                treenode.Parent.Remove();
                treeViewZenmetor.SelectedNode = treeViewZenmetor.Nodes[0].Nodes[0];
            }
            else
            {
                TreeNode parent = treenode.Parent;

                treenode.Remove();

                // With more children, the selected node goes first. Then only the first remaining
                // child whose text is one of the two named lists is removed. For example,
                // selecting one of four children and deleting it leaves two siblings after this
                // loop.
                for (int i = 0; i < parent.Nodes.Count; i++)
                {
                    if (parent.Nodes[i].Text == "农产品普通发票抵扣清单" || parent.Nodes[i].Text == "农产品收购凭证抵扣清单")
                    {
                        parent.Nodes[i].Remove();
                        break;
                    }
                }

                treeViewZenmetor.SelectedNode = parent.Nodes[0];
            }
        }

        /// <summary>
        /// Any change raised by zenmetorNssbb calls HideCA and DisableCALabel on all five editors,
        /// not only on the one that changed.
        /// </summary>
        private void zenmetorNssbb_ZenmetorChanged(object sender, EventArgs e)
        {
            zenmetorNssbb.HideCA();
            zenmetorNssbb.DisableCALabel();
            zenmetorXsqkmx.HideCA();
            zenmetorXsqkmx.DisableCALabel();
            zenmetorJxsemx.HideCA();
            zenmetorJxsemx.DisableCALabel();
            zenmetorGdzcjxsedk.HideCA();
            zenmetorGdzcjxsedk.DisableCALabel();
            zenmetorLljgmssbmx.HideCA();
            zenmetorLljgmssbmx.DisableCALabel();
        }

        /// <summary>
        /// Forwards the value unchanged to zenmetorXsqkmx through SetcellC30.
        /// </summary>
        public void SetLLJGMse(decimal Value)
        {
            zenmetorXsqkmx.SetcellC30(Value);
        }
    }
}
