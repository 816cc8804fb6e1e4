/*
 * Four boolean properties show or hide optional pages on the form by adding or removing a tab page
 * in tabControl1 and its matching entry in listViewPropertyList together. Each getter looks only
 * at the tab collection, so the tab and list entry stay in step only while they are changed
 * through these setters. Each setter checks membership with IndexOf before every Add or Remove, so
 * setting the same value twice leaves both collections unchanged.
 */
using System;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
    public partial class FormAccountProperty07 : Form
    {
        /// <summary>
        /// Reads true exactly when tabPageFDQZYBNSR is currently in tabControl1; the list entry is
        /// not consulted.
        /// </summary>
        public bool ShowFDQZYBNSRPage
        {
            get { return this.tabControl1.TabPages.IndexOf(this.tabPageFDQZYBNSR) >= 0; }
            set
            {
                if (value)
                {
                    // Add appends at the end, so a page hidden and shown again moves after any
                    // pages that were already present, in both the tabs and the list.
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageFDQZYBNSR) < 0)
                        this.tabControl1.TabPages.Add(this.tabPageFDQZYBNSR);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFDQZYBNSR) < 0)
                        this.listViewPropertyList.Items.Add(this.listViewItemFDQZYBNSR);
                }
                else
                {
                    // Hiding removes the tab and the list entry independently, so if only one of
                    // them is present, that one is still removed.
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageFDQZYBNSR) >= 0)
                        this.tabControl1.TabPages.Remove(this.tabPageFDQZYBNSR);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemFDQZYBNSR) >= 0)
                        this.listViewPropertyList.Items.Remove(this.listViewItemFDQZYBNSR);
                }
            }
        }

        /// <summary>
        /// Same show and hide logic as ShowFDQZYBNSRPage, applied to tabPageLSNSR and
        /// listViewItemLSNSR.
        /// </summary>
        public bool ShowLSNSRPage
        {
            get { return this.tabControl1.TabPages.IndexOf(this.tabPageLSNSR) >= 0; }
            set
            {
                if (value)
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageLSNSR) < 0)
                        this.tabControl1.TabPages.Add(this.tabPageLSNSR);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemLSNSR) < 0)
                        this.listViewPropertyList.Items.Add(this.listViewItemLSNSR);
                }
                else
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageLSNSR) >= 0)
                        this.tabControl1.TabPages.Remove(this.tabPageLSNSR);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemLSNSR) >= 0)
                        this.listViewPropertyList.Items.Remove(this.listViewItemLSNSR);
                }
            }
        }

        /// <summary>
        /// Same pattern for tabPageZRRTZBL and listViewItemZRRTZBL; showing it after the others are
        /// shown places it last.
        /// </summary>
        public bool ShowZRRTZBLPage
        {
            get { return this.tabControl1.TabPages.IndexOf(this.tabPageZRRTZBL) >= 0; }
            set
            {
                if (value)
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageZRRTZBL) < 0)
                        this.tabControl1.TabPages.Add(this.tabPageZRRTZBL);

                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemZRRTZBL) < 0)
                        this.listViewPropertyList.Items.Add(this.listViewItemZRRTZBL);
                }
                else
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageZRRTZBL) >= 0)
                        this.tabControl1.TabPages.Remove(this.tabPageZRRTZBL);

                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemZRRTZBL) >= 0)
                        this.listViewPropertyList.Items.Remove(this.listViewItemZRRTZBL);
                }
            }
        }

        /// <summary>
        /// Same pattern for tabPageZJYQYJMED and listViewItemZJYQYJMED; the final order of optional
        /// pages depends on the order in which these properties are set to true.
        /// </summary>
        public bool ShowZJYQYJMEDPage
        {
            get { return this.tabControl1.TabPages.IndexOf(this.tabPageZJYQYJMED) >= 0; }
            set
            {
                if (value)
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageZJYQYJMED) < 0)
                        this.tabControl1.TabPages.Add(this.tabPageZJYQYJMED);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemZJYQYJMED) < 0)
                        this.listViewPropertyList.Items.Add(this.listViewItemZJYQYJMED);
                }
                else
                {
                    if (this.tabControl1.TabPages.IndexOf(this.tabPageZJYQYJMED) >= 0)
                        this.tabControl1.TabPages.Remove(this.tabPageZJYQYJMED);
                    if (this.listViewPropertyList.Items.IndexOf(this.listViewItemZJYQYJMED) >= 0)
                        this.listViewPropertyList.Items.Remove(this.listViewItemZJYQYJMED);
                }
            }
        }
    }
}
