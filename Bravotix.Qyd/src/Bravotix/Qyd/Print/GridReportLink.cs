/*
 * Builds a DevExpress printing-system document from form controls, then shows it in a preview,
 * sends it to the print dialog or exports it to HTML. The content is a head container, then either
 * a grid (plain or banded) with an optional control to its left, or UserControlSBXM's PanelContent
 * when there is no grid, then a foot container. The constructors and the column-range setters
 * first sum the widths of the chosen columns, then derive fZoomFactor from that sum, and every
 * BasicFun drawing call here receives that factor. PrintPrepare wraps all drawing in Begin/End and
 * sets the brick modifier for each part.
 */
using System.ComponentModel;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Bravotix.Qyd.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using Bravotix.Qyd.Data;
using DevExpress.Utils;
namespace Bravotix.Qyd.Print
{
    public class GridReportLink
    {
        /// <summary>
        /// Its reciprocal, 1/3.5 = 0.2857143, is the literal used as the zoom cap in InitPage and
        /// as the zoom for DrawCAImage.
        /// </summary>
        private const float PIXELS_PER_MM = 3.5f;

        private Control containerHead;
        private Control containerGrid;
        private GridControl gridControl;
        private Control containerFoot;
        private PrintingSystem printingSystem;

        private Point pointHeadLeftTop = new Point(0, 0);
        private int iStartCol = 0;
        /// <summary>
        /// This is an inclusive upper column index, so with the defaults every column at index 0 to
        /// 10000 counts.
        /// </summary>
        private int iEndCol = 10000;
        private bool bIsOnePageCol = true;
        private bool bCenterPage = false;
        private float fZoomFactor = 1.0f;
        /// <summary>
        /// This is the summed width of the chosen visible columns plus 10. When the object is built
        /// without a grid it stays 100, so InitPage scales against 100.
        /// </summary>
        private int iGridWidth = 100;
        private int iPaperWidth = 100;
        private BasicFun basicFun = new BasicFun();

        /// <summary>
        /// grid左侧的多个控件
        /// </summary>
        public Control DetailLeftControl = null;

        /// <summary>
        /// When set, its DrawCAImage runs after the grid or panel. DrawDetail dereferences it, so
        /// the grid-less constructor needs it set before printing.
        /// </summary>
        public UserControlSBXMBase UserControlSBXM = null;

        /// <summary>
        /// 打印gridControl所在的申报表：缩放比例按表格各列的宽度定
        /// </summary>
        public GridReportLink(PrintingSystem printingSystem, GridControl gridControl)
        {
            this.printingSystem = printingSystem;
            this.gridControl = gridControl;
            // GetWidth must run first because InitPage reads the iGridWidth that it sets.
            GetWidth();
            InitPage();
        }

        /// <summary>
        /// 无表格时：打印UserControlSBXM的PanelContent（表头、表尾容器另画）
        /// </summary>
        public GridReportLink(PrintingSystem printingSystem)
        {
            this.printingSystem = printingSystem;
            // GetWidth is skipped here, so the zoom is computed from the default width of 100.
            InitPage();
        }

        /// <summary>
        /// 主管额容器
        /// </summary>
        public Control HeadContainer
        {
            get
            {
                return containerHead;
            }
            set
            {
                containerHead = value;
            }
        }

        /// <summary>
        /// Grid容器
        /// </summary>
        public Control GridContainer
        {
            get
            {
                return containerGrid;
            }
            set
            {
                containerGrid = value;
            }
        }

        /// <summary>
        /// 表尾容器
        /// </summary>
        public Control FootContainer
        {
            get
            {
                return containerFoot;
            }
            set
            {
                containerFoot = value;
            }
        }

        /// <summary>
        /// 缩放比例
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return fZoomFactor;
            }
        }

        /// <summary>
        /// 主管容器的左上角
        /// </summary>
        public Point HeadTopLeft
        {
            get
            {
                return pointHeadLeftTop;
            }
            set
            {
                pointHeadLeftTop = value;
            }
        }

        /// <summary>
        /// 打印起始列
        /// </summary>
        public int PrintStartCol
        {
            get
            {
                return iStartCol;
            }
            set
            {
                // The width and zoom are recomputed so the next print uses the new range. Indices
                // are positions in Columns, not visible order.
                iStartCol = value;
                GetWidth();
                InitPage();
            }
        }

        /// <summary>
        /// 打印结束列
        /// </summary>
        public int PrintEndCol
        {
            get
            {
                return iEndCol;
            }
            set
            {
                // This is inclusive, like PrintStartCol, and likewise recomputes the width and
                // zoom.
                iEndCol = value;
                GetWidth();
                InitPage();
            }
        }

        /// <summary>
        /// 是否为一列页面
        /// </summary>
        [Description("是一列页面")]
        public bool IsOnePageCol
        {
            get
            {
                return bIsOnePageCol;
            }
            set
            {
                // The value is only stored. The zoom is recomputed only by the constructor and the
                // column setters, so set this before them for it to take effect.
                bIsOnePageCol = value;
            }
        }

        /// <summary>
        /// 数据列在水平方向居中
        /// </summary>
        public bool CenterPage
        {
            get
            {
                return bCenterPage;
            }
            set
            {
                bCenterPage = value;
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview(IWin32Window owner)
        {
            PrintPrepare();
            printingSystem.PreviewForm.ShowDialog(owner);
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            PrintPrepare();
            printingSystem.PrintDlg();
        }

        /// <summary>
        /// 导出成HTML文件
        /// </summary>
        public void PrintHtml(string defaultfilename)
        {
            string filename;
            System.Windows.Forms.SaveFileDialog dlglicense1 = new System.Windows.Forms.SaveFileDialog();
            dlglicense1.DefaultExt = "html";
            dlglicense1.FileName = defaultfilename;
            dlglicense1.Filter = "HTML文件(*.html)|*.html";
            // On cancel, nothing is drawn and no file is written.
            if (dlglicense1.ShowDialog() == DialogResult.OK)
            {
                filename = dlglicense1.FileName;

                PrintPrepare();
                printingSystem.ExportToHtml(filename, "utf-8");
            }
        }

     

        private void PrintPrepare()
        {
            // The preview form settings are applied before Begin. All drawing must fall between
            // Begin and End.
            printingSystem.PreviewForm.WindowState = FormWindowState.Maximized;
            printingSystem.PreviewForm.Text = "打印预览";
            printingSystem.Begin();
            printingSystem.Graph.Modifier = BrickModifier.MarginalHeader;
            DrawHead();
            // The grid or panel is drawn with the same MarginalHeader modifier as the head.
            printingSystem.Graph.Modifier = BrickModifier.MarginalHeader;
            if (gridControl != null)
                DrawGridWithLeftDetail();
            else
                DrawDetail();
            if (this.UserControlSBXM != null)
                this.UserControlSBXM.DrawCAImage(printingSystem.Graph, 0.2857143f);
            // Only the foot is drawn under ReportHeader.
            printingSystem.Graph.Modifier = BrickModifier.ReportHeader;
            DrawFoot();
            printingSystem.End();
        }

        /// <summary>
        /// 画表格数据
        /// </summary>
        private void DrawGridWithLeftDetail()
        {
            // The grid is drawn at its own Left, pushed right by the width of the left-side
            // control when one exists. That control itself is drawn at x 1.
            int iGridLeft = this.gridControl.Left;
            if (DetailLeftControl != null)
            {
                iGridLeft += DetailLeftControl.Width;
                basicFun.DrawContainerControls(DetailLeftControl, new Point(1, 0), printingSystem, fZoomFactor);
            }
            if (this.gridControl.MainView is BandedGridView)
            {
                // The band-header pass returns the y where rows begin, and that y becomes the
                // detail top. This banded path ignores iStartCol and iEndCol.
                int iDetailTop = basicFun.DrawBandedGridHeadBand(gridControl, printingSystem, fZoomFactor, iGridLeft);
                basicFun.DrawBandedGridViewDetail(gridControl, printingSystem, fZoomFactor, iGridLeft, iDetailTop);
            }
            else
            {
                int iDetailTop = basicFun.DrawGridColHead(gridControl, printingSystem, fZoomFactor, iGridLeft, iStartCol, iEndCol);
                basicFun.DrawGridViewDetail(gridControl, printingSystem, fZoomFactor, iGridLeft, iDetailTop, iStartCol, iEndCol);
            }
        }

        /// <summary>
        /// Requires UserControlSBXM. Its PanelContent is drawn from the origin, without the head
        /// and foot containers, which are drawn on their own.
        /// </summary>
        private void DrawDetail()
        {
            // The head and foot panels are handed to basicFun before PanelContent is drawn from
            // the origin.
            basicFun.FootPanel = containerFoot;
            basicFun.HeadPanel = containerHead;
            basicFun.DrawContainerControls(UserControlSBXM.PanelContent, new Point(0, 0), printingSystem, fZoomFactor);
        }

        /// <summary>
        /// 画表头
        /// </summary>
        public void DrawHead()
        {
            if (containerHead == null)
                return;
            int iLeft = 1;
            basicFun.DrawContainerControls(containerHead, new Point(iLeft, 0), printingSystem, fZoomFactor);
            if (containerGrid != null)
                basicFun.DrawControl(containerGrid, new Point(0, containerHead.Height - 21), this.printingSystem, fZoomFactor);
        }

        /// <summary>
        /// 画表尾
        /// </summary>
        public void DrawFoot()
        {
            if (containerFoot == null)
                return;
            
            // The foot keeps its own Left offset and starts at y 0.
            int iLeft = containerFoot.Left;
            basicFun.DrawContainerControls(containerFoot, new Point(iLeft, 0), printingSystem, fZoomFactor);
        }

        /// <summary>
        /// 画表格表头
        /// </summary>
        public void DrawGridHead()
        {
            // PrintPrepare does not call this method. Unlike DrawGridWithLeftDetail, the grid
            // starts at x 1 instead of gridControl.Left, and gridControl must be non-null.
            int iGridLeft = 1;
            if (DetailLeftControl != null)
            {
                iGridLeft += DetailLeftControl.Width;
                basicFun.DrawContainerControls(DetailLeftControl, new Point(1, 0), printingSystem, fZoomFactor);
            }
            if (this.gridControl.MainView is BandedGridView)
                basicFun.DrawBandedGridHeadBand(gridControl, printingSystem, fZoomFactor, iGridLeft);
            else
                basicFun.DrawGridColHead(gridControl, printingSystem, fZoomFactor, iGridLeft, iStartCol, iEndCol);
        }

        /// <summary>
        /// 画表格数据
        /// </summary>
        public void DrawGridDetail()
        {
            int iGridLeft = 1;
            if (DetailLeftControl != null)
            {
                iGridLeft += DetailLeftControl.Width;
                basicFun.DrawContainerControls(DetailLeftControl, new Point(1, 0), printingSystem, fZoomFactor);
            }
            if (this.gridControl.MainView is BandedGridView)
                basicFun.DrawBandedGridViewDetail(gridControl,printingSystem, fZoomFactor, iGridLeft, 0);
            else
                basicFun.DrawGridViewDetail(gridControl,printingSystem, fZoomFactor, iGridLeft,0, iStartCol, iEndCol);
        }

        /// <summary>
        /// 计算缩放比例
        /// </summary>
        private void InitPage()
        {
           int iWidth = iGridWidth;
            if (bIsOnePageCol)//是不是要在一列页面输出
            {
                float fFactor = 1;
                // Example: a useful page width of 751 gives (751−1)×0.254 = 190.5. A grid width of
                // 1000 then gives a factor of 0.1905, which is kept. iWidth is at least 10 after
                // GetWidth, so this guard holds whenever a grid is set.
                if (iWidth > 0)
                {
                    System.Drawing.SizeF realSize = printingSystem.PageSettings.UsefulPageSize;
                    fFactor = ((float)realSize.Width-1.0f) * 0.254f / (float)iWidth;
                }
                fZoomFactor = fFactor;
                // Example: a grid width of 500 with a page width of 190.5 gives 0.381, which is
                // clamped to 0.2857143. Narrow grids are therefore never enlarged beyond this cap.
                if (fZoomFactor > 0.2857143f)
                    fZoomFactor = 0.2857143f;
            }
            else
                fZoomFactor = 0.2857143f;
        }

        /// <summary>
        /// 计算表格的宽度
        /// </summary>
        private void GetWidth()
        {
            int iWidth = 0;
            if (this.gridControl.MainView is GridView)
            {
                GridView gridView = this.gridControl.MainView as GridView;
                // Example: with start 1 and end 3, the widths of columns 1 and 3 are summed when
                // column 2 is hidden (VisibleIndex below 0).
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    if (i < iStartCol || i > iEndCol)
                        continue;
                    if (gridView.Columns[i].VisibleIndex < 0)
                        continue;
                    iWidth += gridView.Columns[i].VisibleWidth;
                }
            }
            else
            {
                BandedGridView gridView = (BandedGridView)this.gridControl.MainView;
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    if (i < iStartCol || i > iEndCol)
                        continue;
                    if (gridView.Columns[i].VisibleIndex < 0)
                        continue;
                    iWidth += gridView.Columns[i].VisibleWidth;
                }
            }
            // The 10 is added so the scaled grid has slack against the page edge.
            iGridWidth = iWidth+10;
            //获取打印纸张宽度
            float fPaperWidth;
            System.Drawing.SizeF realSize = printingSystem.PageSettings.UsefulPageSize;
            // This is the same (Width−1)×0.254 page figure that InitPage uses, truncated to an
            // int.
            fPaperWidth = (realSize.Width-1.0f) * 0.254f;
            iPaperWidth =(int) fPaperWidth;
        }



    }
}
