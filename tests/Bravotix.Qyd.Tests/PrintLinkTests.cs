using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bravotix.Qyd.Print;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    public class PrintLinkTests
    {
        /// <summary>
        /// A small page prints at its natural size (1 pixel = 1/3.5 mm): the grid's visible columns
        /// side by side at their widths, the header row above the rows, the hidden column left out.
        /// </summary>
        [Fact]
        public void ContainerLinkLaysOutASmallGridAtNaturalSize()
        {
            DataTable table = new DataTable();
            table.Columns.Add("MC");
            table.Columns.Add("JE");
            table.Columns.Add("BZ");
            table.Rows.Add("甲", "100.00", "x");
            table.Rows.Add("乙", "200.00", "y");
            GridControl grid = new GridControl();
            grid.Location = new Point(8, 30);
            grid.Size = new Size(300, 120);
            GridView view = (GridView)grid.MainView;
            view.Columns.AddRange(new GridColumn[] { Column("名称", "MC", 100, 0), Column("金额", "JE", 120, 1), Column("备注", "BZ", 80, -1) });
            grid.DataSource = table;
            Panel page = new Panel();
            page.Size = new Size(400, 200);
            page.Controls.Add(grid);

            PrintingSystem ps = new PrintingSystem();
            ContainerPrintLink link = new ContainerPrintLink(ps);
            link.DrawAreaSize = page.Size;
            link.Container = page;
            string pdf = Path.GetTempFileName(), html = Path.GetTempFileName();
            try
            {
                link.PrintPdf(pdf);
                Assert.True(new FileInfo(pdf).Length > 0);
                ps.ExportToHtml(html, "utf-8");
                Dictionary<string, PointF> at = new Dictionary<string, PointF>();
                foreach (Match m in Regex.Matches(File.ReadAllText(html), "<div class=\"clip\" style=\"left:([0-9.]+)px;top:([0-9.]+)px;[^>]*><div class=\"b\"[^>]*><span[^>]*>([^<]*)</span>"))
                    at[m.Groups[3].Value] = new PointF(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));

                float px = 100f / 3.5f / 25.4f * 0.96f; // one form pixel, exported at 96 dpi
                Assert.Equal(100 * px, at["金额"].X - at["名称"].X, 0);
                Assert.Equal(100 * px, at["100.00"].X - at["甲"].X, 0);
                Assert.Equal(at["名称"].X, at["甲"].X);
                Assert.True(at["名称"].Y < at["甲"].Y && at["甲"].Y < at["乙"].Y);
                Assert.Equal(at["甲"].Y, at["100.00"].Y);
                Assert.False(at.ContainsKey("备注") || at.ContainsKey("x"));
            }
            finally
            {
                File.Delete(pdf);
                File.Delete(html);
            }
        }

        private static GridColumn Column(string caption, string field, int width, int visibleIndex)
        {
            GridColumn column = new GridColumn();
            column.Caption = caption;
            column.FieldName = field;
            column.Width = width;
            column.VisibleIndex = visibleIndex;
            return column;
        }
    }
}
