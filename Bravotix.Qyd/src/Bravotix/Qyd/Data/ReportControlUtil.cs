/*
 * Builds a tabbed report container: CreateTableControl makes a docked tab control, AddTabPage puts
 * each report user control in a scrolling, bordered panel on its own page, and one shared size
 * handler keeps that control centred as the page resizes. SetGridColumnValue writes a decimal into
 * a grid cell only when it differs, telling callers whether anything changed.
 */
using System;
using System.Drawing;
using Crownwood.Magic.Controls;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Data
{
    public class ReportControlUtil
    {
        /// <summary>
        /// 创建表格控件
        /// </summary>
        public static TabControl CreateTableControl()
        {
            TabControl tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            tabControl.CausesValidation = true;
            tabControl.Name = "tabControl";
            tabControl.PositionTop = true;
            tabControl.ShowArrows = true;
            tabControl.ShrinkPagesToFit = false;
            return tabControl;
        }

        /// <summary>
        /// 将制定表格控件添加到TabControl控件中
        /// </summary>
        public static void AddTabPage(TabControl tabControl, UserControlSBXMBase userControl)
        {
            // The page and panel names come from the control's runtime type name, so two controls
            // of the same type get the same names.
            String pageName = userControl.GetType().Name;
            TabPage newPage = new TabPage();
            newPage.AutoScroll = true;
            newPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            newPage.Name = "tabPage" + pageName;
            newPage.Size = new System.Drawing.Size(698, 418);
            newPage.Title = userControl.Title;
            newPage.CausesValidation = true;
            // The handler finds what to centre through the nesting built below: page, then panel,
            // then user control.
            newPage.SizeChanged += new System.EventHandler(tabPage_SizeChanged);
            Panel panel = new Panel();
            panel.AutoScroll = true;
            panel.CausesValidation = true;
            panel.BorderStyle = BorderStyle.Fixed3D;
            panel.Dock = DockStyle.Fill;
            panel.Name = "panel" + pageName;
            newPage.Controls.Add(panel);
            panel.Controls.Add(userControl);
            tabControl.TabPages.Add(newPage);
        }

        /// <summary>
        /// 当选项卡大小发生变化时，将子面板移动到中间
        /// </summary>
        static private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to TabPage instances, as AddTabPage
            // does.
            TabPage tabPage = sender as TabPage;
            // A page with no panel, or an empty panel, is left as it is.
            if (tabPage.Controls.Count == 0 || tabPage.Controls[0].Controls.Count == 0)
                return;
            Control child = tabPage.Controls[0].Controls[0];
            // Example: a page 698 wide and a child 500 wide give Left = (698 - 500) / 2 = 99. A
            // child at least as wide as the page is placed at 8.
            if (child.Width < tabPage.Width)
                child.Left = (tabPage.Width - child.Width) / 2;
            else
                child.Left = 8;
            if (child.Height < tabPage.Height)
                child.Top = (tabPage.Height - child.Height) / 2;
            else
                child.Top = 4;
            tabPage.Refresh();
        }

        /// <summary>
        /// 设置视图指定字段的值
        /// </summary>
        /// <param name="view">被设置的视图</param>
        /// <param name="field">被设置的列</param>
        /// <param name="cellValue">被设置的值</param>
        /// <param name="rowHandle">被设置的行</param>
        /// <returns>若真正发生变化则返回true;若没变化则返回false</returns>
        static public bool SetGridColumnValue(GridView view, String field, Decimal cellValue, Int32 rowHandle)
        {
            Object val = view.GetRowCellValue(rowHandle, view.Columns[field]);
            // A null or non-decimal current value always counts as a change and is overwritten.
            if (val is Decimal && (Decimal)val == cellValue)
                return false;
            view.SetRowCellValue(rowHandle, view.Columns[field], cellValue);
            return true;
        }
    }
}
