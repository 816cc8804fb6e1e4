/*
 * Shows a borderless, headerless details list with one row per entry. Each row holds a check mark
 * for sent entries, a hidden ID, the ID with its name, and two action labels. Blue text marks a
 * link: OnMouseMove tests the pointer against the measured size of blue text to switch the form
 * cursor to a hand and record that row's values in the public fields. Columns 0 and 2 have zero
 * width, columns 1, 4 and 5 have fixed widths, and OnResize gives column 3 the rest.
 */
namespace Bravotix.Qyd.UIControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// Summary description for ControlZenmetorList.
    /// </summary>
    public class ControlZenmetorList : ListView
    {
        private Font fontItem = new Font("宋体",9);
        private Font sentfontItem=new Font("宋体",11,FontStyle.Bold);
        private Font fontLinkItem = new Font("宋体",9,FontStyle.Underline);
        public string ZenmetorID;
        public string ZenmetorMC;
        public string Action;
        public bool Sent;
        public ControlZenmetorList()
        {
            View = View.Details;
            Columns.Add(new ColumnHeader());
            Columns.Add(new ColumnHeader());
            Columns.Add(new ColumnHeader());
            Columns.Add(new ColumnHeader());
            Columns.Add(new ColumnHeader());
            Columns.Add(new ColumnHeader());
            Font=new Font("宋体",18,FontStyle.Regular,GraphicsUnit.Pixel,134);
            HeaderStyle=ColumnHeaderStyle.None;
            BorderStyle=BorderStyle.None;
            // Apart from column 3, the column widths total 100 pixels; column 3's width is set in
            // OnResize.
            Columns[0].Width=0;
            Columns[1].Width=20;
            Columns[2].Width=0;
            Columns[4].Width=40;
            Columns[5].Width=40;
        }
        public void LoadZenmetorItem(string zenmetorID,string sbbmc,bool add,bool edit,bool sent,Color backcolor)
        {
            Color fontColor=Color.Black;
            Color linkFontColor=Color.Blue;
            ListViewItem item=Items.Add("");
            // Lets each subitem keep its own colour and font. The blue ForeColor set below is
            // exactly what OnMouseMove tests to find links, so link colouring and hit testing must
            // change together.
            item.UseItemStyleForSubItems=false;
            if(sent)
                item.SubItems.Add("√",Color.DarkGreen,backcolor,sentfontItem);
            else
                item.SubItems.Add("",Color.DarkGreen,backcolor,sentfontItem);
            item.SubItems.Add(zenmetorID,Color.Black,backcolor,fontItem);
            // Column 3 is always blue, so its text always counts as a link.
            item.SubItems.Add(zenmetorID+" "+sbbmc,Color.Blue,backcolor,fontItem);
            // When add or edit is false the label is still shown, in black and not underlined, and
            // OnMouseMove does not treat it as a link.
            if(add)
                item.SubItems.Add("填写",Color.Blue,backcolor,fontLinkItem);
            else
                item.SubItems.Add("填写",Color.Black,backcolor,fontItem);

            if(edit)
                item.SubItems.Add("修改",Color.Blue,backcolor,fontLinkItem);
            else
                item.SubItems.Add("修改",Color.Black,backcolor,fontItem);
        }


        /// <summary>
        /// Sets the form cursor and, on a link hit, copies that row into ZenmetorID, ZenmetorMC, Action and
        /// Sent for a click handler to read. These fields keep the last hit row after the pointer
        /// moves away.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            FindForm().Cursor=Cursors.Default;
            if(Items.Count==0)return;
            
            // left starts at the first item's left edge, and the column loop adds each column's
            // width after each pass. Inside pass j it is the x where column j starts; for example,
            // column 3 starts at left + 20, because columns 0 and 2 have zero width.
            int left=Items[0].Bounds.Left;
            Font fontItem=new Font("宋体",9);
            Graphics g=System.Drawing.Graphics.FromHwnd(FindForm().Handle);

            for(int i=0;i<Items.Count;i++)
            {
                // A row matches when e.Y lies within the item's bounds, with top and bottom both
                // inclusive.
                if(e.Y<Items[i].Bounds.Top || e.Y>Items[i].Bounds.Top+Items[i].Bounds.Height)
                {
                    continue;
                }
                for(int j=0;j<Columns.Count;left+=Columns[j].Width,j++)
                {
                    if(!(j==3 || j==4 || j==5))
                    {
                        //超出范围也设为默认
                        FindForm().Cursor=Cursors.Default;
                        continue;
                    }
                    if(Items[i].SubItems[j].ForeColor==Color.Blue)
                    {
                        // The hit area is the text's size in a 9-point font, measured from the
                        // row's top and the column's left, not the whole cell.
                        SizeF strsize=g.MeasureString(Items[i].SubItems[j].Text,fontItem);
                        if(e.Y>Items[i].Bounds.Top+strsize.Height)
                            FindForm().Cursor=Cursors.Default;
                        else
                        {
                            if(e.X>left && e.X<left+strsize.Width)
                            {
                                FindForm().Cursor=Cursors.Hand;
                                ZenmetorID=Items[i].SubItems[2].Text;
                                ZenmetorMC=Items[i].SubItems[3].Text;
                                // Action comes from the link column under the pointer; over column 3
                                // it is column 4 when that is a link, otherwise column 5.
                                if(j!=5 && Items[i].SubItems[4].ForeColor==Color.Blue)
                                    Action=Items[i].SubItems[4].Text;
                                else
                                    Action=Items[i].SubItems[5].Text;
                                Sent=(Items[i].SubItems[1].Text=="√");
                                g.Dispose();
                                fontItem.Dispose();
                                // Returns at the first hit, so base.OnMouseMove runs only when no
                                // link is under the pointer.
                                return;
                            }
                            else
                                FindForm().Cursor=Cursors.Default;
                        }
                    }
                }
            }
            g.Dispose();
            fontItem.Dispose();
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The cursor was set on the form, not on the list, so it is reset here when the
            // pointer leaves.
            FindForm().Cursor=Cursors.Default;
            base.OnMouseLeave (e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Width minus 150 minus the scroll bar width; for example, a 500-pixel list with a
            // 17-pixel scroll bar gives column 3 a width of 333 pixels.
            Columns[3].Width=this.Width-150-SystemInformation.VerticalScrollBarWidth;
            base.OnResize (e);
        }
    }
}
