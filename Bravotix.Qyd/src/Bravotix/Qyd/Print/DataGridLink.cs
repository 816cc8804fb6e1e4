/*
 * Prints a Windows Forms DataGrid as a report on a DevExpress printing system. The report is an
 * optional header container, the grid's column headers and rows, an optional certificate image,
 * then footer controls. GetWidth measures the grid and the usable paper width in pixels, and
 * InitPage turns those into a left offset for centring and a zoom factor. Both run in the
 * constructor and again when the column range changes. PrintPrepare builds the document in that
 * fixed order between Begin and End, and every output method calls it first; BasicFun draws the
 * cells using the stored zoom, left offset and column range.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Print
{
    /// <summary>
    /// 根据DataGrid格式，打印明细表
    /// 《打印明细表的最佳缩放》
    /// 1）计算一下明细表总宽
    /// 2）计算一下表头总宽
    /// 3）取大者，等比例确定打印比例
    /// </summary>
    public class DataGridLink
    {
        /// <summary>
        /// 1/PIXELS_PER_MM is the zoom cap in InitPage and the fixed zoom for the certificate
        /// image; GetWidth also uses this value to express the paper width in pixels.
        /// </summary>
        private const float PIXELS_PER_MM = 3.5f;

        private System.Windows.Forms.Control containerHead;
        private System.Windows.Forms.Control containerGrid;
        private System.Windows.Forms.DataGrid dataGrid;
        private System.Windows.Forms.Control containerFoot;

        private DevExpress.XtraPrinting.PrintingSystem printingSystem;

        /// <summary>
        /// 表头左上角坐标（纸格式坐标）
        /// </summary>
        private Point pointHeadLeftTop = new Point(0, 0);
        private int iStartCol = 0;
        private int iEndCol = -1;
        private bool bIsOnePageCol = true;		//打印一列标志
        private bool bCenterPage = true;

        /// <summary>
        /// 打印中的内容缩放系数
        /// </summary>
        private float fZoomFactor;

        private int iGridWidth;
        private int iPaperWidth;
        private int iLeft;

        private BasicFun basicFun = new BasicFun();

        /// <summary>
        /// 显示数字证书图片的控件
        /// </summary>
        public Bravotix.Qyd.Data.UserControlSBXMBase UserControlSBXM;

        /// <summary>
        /// 表脚中的任意种类的控件数组用于打印
        /// </summary>
        public System.Windows.Forms.Control[] FootControls;

        /// <summary>
        /// 打印dataGrid的全部列：缩放比例按表格宽度定
        /// </summary>
        public DataGridLink(DevExpress.XtraPrinting.PrintingSystem printingSystem, System.Windows.Forms.DataGrid dataGrid)
        {
            this.printingSystem = printingSystem;
            this.dataGrid = dataGrid;
            // Requires at least one table style; the default range covers every column of the
            // first style.
            iEndCol = dataGrid.TableStyles[0].GridColumnStyles.Count - 1;
            // GetWidth must run before InitPage, which reads iGridWidth and iPaperWidth.
            GetWidth();
            InitPage();
        }

        /// <summary>
        /// 表格的头部
        /// </summary>
        public System.Windows.Forms.Control HeadContainer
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
        /// 明细表所在容器
        /// </summary>
        public System.Windows.Forms.Control GridContainer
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
        /// 表格的脚部
        /// </summary>
        public System.Windows.Forms.Control FootContainer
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
        /// Zoom factor of print preview
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return fZoomFactor;
            }
        }
        /// <summary>
        /// 表头左上角位置
        /// </summary>
        public System.Drawing.Point HeadTopLeft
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
        /// 开始打印切列序号
        /// </summary>
        public int PrintStartCol
        {
            get
            {
                return iStartCol;
            }
            set
            {
                iStartCol = value;
                // The widths and the zoom are recomputed after each range change; GetWidth sums
                // every column, whatever the range.
                this.GetWidth();
                this.InitPage();
            }
        }
        /// <summary>
        /// 结束打印切列序号
        /// </summary>
        public int PrintEndCol
        {
            get
            {
                return iEndCol;
            }
            set
            {
                iEndCol = value;
                this.GetWidth();
                this.InitPage();
            }
        }
        [Description("是一列页面")]
        public bool IsOnePageCol
        {
            get
            {
                return bIsOnePageCol;
            }
            set
            {
                // Only stored here; the zoom reflects it after the next InitPage, which
                // CenterPage, PrintStartCol or PrintEndCol triggers.
                bIsOnePageCol = value;
            }
        }
        public bool CenterPage
        {
            get
            {
                return this.bCenterPage;
            }
            set
            {
                bCenterPage = value;
                InitPage();
            }
        }
        /// <summary>
        /// 预览打印
        /// </summary>
        public void PrintPreview(System.Windows.Forms.IWin32Window owner)
        {
            // Builds the document, which also maximises the preview form, then shows it modally.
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
        public void PrintHtml(string defaultfilename)
        {
            string strHtmlFileName;
            SaveFileDialog myFileDialog = new SaveFileDialog();
            myFileDialog.DefaultExt = "html";
            myFileDialog.FileName = "5";
            myFileDialog.Filter = "HTML文件(*.html)|*.html";
            if (myFileDialog.ShowDialog() == DialogResult.OK)
            {
                strHtmlFileName = myFileDialog.FileName;
                PrintPrepare();
                printingSystem.ExportToHtml(strHtmlFileName, "utf-8");
            }
        }

        private void PrintPrepare()
        {
            // The preview form is set up here, so Print and PrintHtml also change its state and
            // title.
            printingSystem.PreviewForm.WindowState = FormWindowState.Maximized;
            printingSystem.PreviewForm.Text = "打印预览";
            printingSystem.Begin();
            BindingManagerBase manager = dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember];

            printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;

            // Drawing order is header, column headers, rows, certificate image, then footer; the
            // grid parts sit below the header by the header container's height.
            DrawHead();
            DrawGridHead();
            DrawGridDetail();

            //打印数字证书(显示印章图片)
            if (UserControlSBXM != null)
                UserControlSBXM.DrawCAImage(printingSystem.Graph, (float)(1.0f / PIXELS_PER_MM));

            // The footer is drawn with the DetailBand modifier; everything before it used None.
            printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.DetailBand;
            DrawFoot();

            printingSystem.End();

        }

        public void DrawHead()
        {
            if (containerHead == null)
                return;

            // The header container is drawn at the centring offset iLeft, with top 0.
            basicFun.DrawContainerControls(containerHead, new Point(iLeft, 0), printingSystem, fZoomFactor);
            if (containerGrid != null)
                basicFun.DrawControl(containerGrid, new Point(iLeft, containerHead.Height - 21), printingSystem, fZoomFactor);
        }
        public void DrawFoot()
        {
            // Footer pieces are stacked from top 0: the footer container first, then each
            // FootControls entry below the previous one by its height.
            int top = 0;
            float fFootZoom = fZoomFactor;
            int iMaxControlRight = 0;
            if (FootControls != null)
            {
                foreach (Control co in FootControls)
                    if (co.Right > iMaxControlRight)
                        iMaxControlRight = co.Right;
            }
            //如果在页脚放控件的最大的右边边距和明细表不同，则需要重新缩放
            //否则止步于这个比例
            if (iMaxControlRight != 0 && iMaxControlRight != iGridWidth)
            {
                // The footer zoom fits the widest foot control to the page width without the cap
                // InitPage applies. For example, right edge 500 with useful width 781 gives
                // 198.12/500 ≈ 0.396. The footer container uses the same zoom.
                float w = (this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254f / (iMaxControlRight);
                fFootZoom = w;
            }
            if (containerFoot != null)
            {
                basicFun.DrawContainerControls(containerFoot, new Point(iLeft, top), printingSystem, fFootZoom);
                top += this.FootContainer.Height;
            }
            if (FootControls != null)
            {
                foreach (Control co in FootControls)
                {
                    basicFun.DrawContainerControls(co, new Point(iLeft, top), printingSystem, fFootZoom);
                    top += co.Height;
                }
            }
        }
        public void DrawGridHead()
        {
            // The vertical offset is the header container's height, or 0 when there is no header.
            basicFun.DrawDataGridHead(dataGrid, printingSystem, fZoomFactor, iLeft, this.HeadContainer == null ? 0 : this.HeadContainer.Height, iStartCol, iEndCol);
        }
        public void DrawGridDetail()
        {
            basicFun.DrawDataGridDetail(dataGrid, printingSystem, fZoomFactor, iLeft, this.HeadContainer == null ? 0 : this.HeadContainer.Height, iStartCol, iEndCol);
        }
        private void InitPage()
        {
            int iWidth = iGridWidth;

            // Example: grid 601 px and paper 693 px give iLeft = 46. A grid at least as wide as
            // the paper, or CenterPage false, starts at 0.
            if (iGridWidth < iPaperWidth && bCenterPage)		//表格宽表小于纸宽，则左侧移
                iLeft = (iPaperWidth - iGridWidth) / 2;
            else
                iLeft = 0;
            // With IsOnePageCol false, the zoom is fixed and does not depend on the grid width.
            if (bIsOnePageCol)
            {
                float fw = 1;
                if (iWidth > 0)
                {
                    // Example: a 901 px grid with useful width 781 gives 780*0.254/901 ≈ 0.220; a
                    // 601 px grid gives 0.330, which is capped to 0.2857.
                    fw = (this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254f / (iWidth);
                }
                fZoomFactor = fw;
                if (fZoomFactor > (float)(1.0f / PIXELS_PER_MM))
                    fZoomFactor = (float)(1.0f / PIXELS_PER_MM);
            }
            else
                fZoomFactor = (float)(1.0f / PIXELS_PER_MM);

        }
        private void GetWidth()
        {
            int iw = 0;
            // Adds up every column of the first table style, plus the row header width when it is
            // visible, plus 1.
            System.Windows.Forms.GridColumnStylesCollection grid = dataGrid.TableStyles[0].GridColumnStyles;
            for (int i = 0; i < grid.Count; i++)
                iw += grid[i].Width;
            if (dataGrid.RowHeadersVisible)
                iw += dataGrid.RowHeaderWidth;
            iGridWidth = iw + 1;
            float t;
            // The useful page width in the same pixel scale; for example, 781 gives 780*0.254*3.5
            // ≈ 693.
            t = (float)((this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254F * PIXELS_PER_MM);
            iPaperWidth = (int)t;
        }
    }
}
