/*
 * A list of the policy's industries, filled once from SB056Helper.IndustryTypeTable. A selection
 * is mapped back to a table row by index, so the list order must match the row order. When another
 * UserControlIndustry is added as a child, this one hides its list and passes IndustryCode reads
 * and writes to the first such child, so a chain of nested selectors ends at the innermost visible
 * list.
 */
namespace Bravotix.Qyd.Sbxm07.SB056
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 纳税人所属行业的选择：the industries of the accelerated-depreciation policy
    /// (SB056Helper.IndustryTypeTable, 代码与名称) in a list; IndustryCode is the one picked.
    /// UserControlAssetStep1 nests one inside another: the outer one then leaves the list to the
    /// inner one.
    /// </summary>
    public class UserControlIndustry : UserControl
    {
        private ListBox listBox;

        public UserControlIndustry()
        {
            listBox = new ListBox();
            listBox.SetBounds(0, 0, 600, 400);
            listBox.IntegralHeight = false;
            foreach (DataRow row in SB056Helper.IndustryTypeTable.Rows)
                listBox.Items.Add(row["Code"] + " " + row["Name"]);
            Controls.Add(listBox);
            Size = new Size(604, 404);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The list is hidden only when a child is added; removing the child does not show it
            // again.
            if (e.Control is UserControlIndustry)
                listBox.Visible = false;
        }

        /// <summary>所选行业的代码；未选时为空串</summary>
        public string IndustryCode
        {
            get
            {
                // A visible list answers for itself; with no selection it returns an empty string.
                if (listBox.Visible)
                    return listBox.SelectedIndex < 0 ? string.Empty : SB056Helper.IndustryTypeTable.Rows[listBox.SelectedIndex]["Code"] as string;
                foreach (Control control in Controls)
                    if (control is UserControlIndustry)
                        return (control as UserControlIndustry).IndustryCode;
                return string.Empty;
            }
            set
            {
                if (!listBox.Visible)
                {
                    foreach (Control control in Controls)
                        if (control is UserControlIndustry)
                            (control as UserControlIndustry).IndustryCode = value;
                    return;
                }
                // Cleared first, so a code that is not in the table leaves nothing selected. If a
                // code appears twice, the last match wins.
                listBox.SelectedIndex = -1;
                for (int i = 0; i < SB056Helper.IndustryTypeTable.Rows.Count; i++)
                    if (SB056Helper.IndustryTypeTable.Rows[i]["Code"] as string == value)
                        listBox.SelectedIndex = i;
            }
        }
    }
}
