/*
 * ListView that treats selected columns as hyperlinks. On each mouse move it finds the row under
 * the pointer and, for each link column, checks whether the pointer lies over that subitem's text
 * as measured with the link font. On a hit it stores the row and column in SelectedItem and
 * SelectColumnIndex and sets a hand cursor on the parent form. Otherwise the two fields stay at
 * null and -1 and the form cursor is left at default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Bravotix.Qyd.UIControl
{
    public class ControlLinkListView : ListView
    {
        /// <summary>
        /// Zero-based column indexes to treat as links; null or an empty array turns link detection
        /// off completely.
        /// </summary>
        public int[] LinkColumnIndexs;

        [Browsable(false)]
        public Color LinkFontColor = Color.Blue;

        [Browsable(false)]
        public Font LinkColumnFont;

        [Browsable(false)]
        public Font ContentColumnFont;

        public ListViewItem SelectedItem;
        public int SelectColumnIndex;

        public ControlLinkListView()
            : base()
        {
            // Both fonts are copied from the control's font once, so changing Font later does not
            // update them.
            LinkColumnFont = this.Font;
            ContentColumnFont = this.Font;
        }

        private bool IsLinkColumn(int columnindex)
        {
            if (LinkColumnIndexs == null || LinkColumnIndexs.Length == 0) return false;

            foreach (int index in LinkColumnIndexs)
                if (index == columnindex)
                    return true;

            return false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Both fields are cleared at the start of every move, so a hit from an earlier move
            // never carries over.
            SelectedItem = null;
            SelectColumnIndex = -1;

            if (LinkColumnIndexs == null || LinkColumnIndexs.Length == 0) { base.OnMouseMove(e); return; }

            FindForm().Cursor = Cursors.Default;

            if (Items.Count == 0) { base.OnMouseMove(e); return; }

            // left begins at the first item's left edge and grows by each column's width, which
            // gives the x-offset of column j; with columns 100 and 80 wide and left at 0, column
            // 1's text starts at x=100.
            int left = Items[0].Bounds.Left;
            Graphics g = Graphics.FromHwnd(FindForm().Handle);
            for (int i = 0; i < Items.Count; i++)
            {
                if (e.Y >= Items[i].Bounds.Top && e.Y <= Items[i].Bounds.Top + Items[i].Bounds.Height)
                {
                    for (int j = 0; j < Columns.Count; j++)
                    {
                        if (IsLinkColumn(j))
                        {
                            // Subitems drawn in ContentColumnFont count as plain content, not
                            // links, and the count check skips rows that have fewer subitems than
                            // there are columns.
                            if (j < Items[i].SubItems.Count && !Items[i].SubItems[j].Font.Equals(ContentColumnFont))
                            {
                                SizeF size = g.MeasureString(Items[i].SubItems[j].Text, LinkColumnFont);
                                // The hit box is the measured text size placed at the cell's
                                // top-left; for text 60 pixels wide at left=100, only X from 101
                                // to 159 counts as a hit.
                                if (e.Y > Items[i].Bounds.Top + size.Height)
                                    FindForm().Cursor = Cursors.Default;
                                else
                                {
                                    if (e.X > left && e.X < left + size.Width)
                                    {
                                        SelectedItem = Items[i];
                                        SelectColumnIndex = j;
                                        FindForm().Cursor = Cursors.Hand;
                                        g.Dispose();
                                        base.OnMouseMove(e);
                                        return;
                                    }
                                    else
                                        FindForm().Cursor = Cursors.Default;
                                }
                            }
                        }
                        else
                            FindForm().Cursor = Cursors.Default;

                        left += Columns[j].Width;
                    }
                }
            }
            g.Dispose();
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The cursor is reset on the form because OnMouseMove sets it on the form, not on this
            // control.
            FindForm().Cursor = Cursors.Default;
            base.OnMouseLeave(e);
        }
    }
}
