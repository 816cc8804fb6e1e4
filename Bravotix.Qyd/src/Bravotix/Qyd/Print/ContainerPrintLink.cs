/*
 * Lays out a WinForms control and its child controls on a DevExpress printing system page, then
 * sends the result to preview, printer, PDF or HTML. InitPage computes the zoom factor and the
 * left offset from the page's useful size and DrawAreaSize, and stores them in fields that
 * PrintContainer later passes to BasicFun.DrawContainerControls. Every output method first runs
 * PrintPrepare. PrintPrepare opens a document with Begin, draws the container and an optional mark
 * image fetched by reflection from a UserControlSBXMBase owner, and closes it with End. While the
 * preview is open, a margins handler reruns InitPage and PrintPrepare so the document follows the
 * new page size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Print
{
    /// <summary>
    /// 打印容器类
    /// </summary>
    public class ContainerPrintLink
    {
        /// <summary>
        /// 1/PIXELS_PER_MM (about 0.2857) is both the cap InitPage puts on the zoom factor and the
        /// fixed zoom for GridFlow, so content is never scaled above it.
        /// </summary>
        private const float PIXELS_PER_MM = 3.5f;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private Control ctlContainer;		//必须打印的容器
        private Point pointContainerTopLeft;	//容器在A4打印页中的左上角坐标
        private System.Drawing.Size sizePrinted;		//已经打印出的大小(象素)
        private PrintType printType = PrintType.OnePage;		//打印类型
        private HorAlignment pageHorAlign = HorAlignment.Left;	//页的水平对齐方式
        /// <summary>
        /// Copied into basicFun at the start of every PrintContainer call, so a change takes effect
        /// at the next output call.
        /// </summary>
        public bool Zoom9;
        /// <summary>
        /// 可打印区域大小(象素)
        /// </summary>
        private System.Drawing.Size sizeDrawAreaPixels = new System.Drawing.Size(0, 0);
        /// <summary>
        /// Owned by this link; its CustomDrawCellText event is relayed to this class's
        /// CustomDrawCellText field through CustomDrawCell.
        /// </summary>
        private Bravotix.Qyd.Print.BasicFun basicFun = new Bravotix.Qyd.Print.BasicFun();
        /// <summary>
        /// 打印中的内容缩放系数
        /// </summary>
        private float fZoomFactor;


        /// <summary>
        /// 自定义画出来的单元的内容的事件
        /// </summary>
        public BasicFun.CustomDrawCellHandler CustomDrawCellText;

        /// <summary>
        /// 在printingSystem上打印容器
        /// </summary>
        public ContainerPrintLink(DevExpress.XtraPrinting.PrintingSystem printingSystem)
        {
            this.printingSystem = printingSystem;
        }

        /// <summary>
        /// 打印系统
        /// </summary>
        public DevExpress.XtraPrinting.PrintingSystem PrintingSystem
        {
            get
            {
                return printingSystem;
            }
        }
        /// <summary>
        /// 打印的控件
        /// </summary>
        public Control Container
        {
            get
            {
                return ctlContainer;
            }
            set
            {
                ctlContainer = value;
            }
        }
        /// <summary>
        /// 页的类型
        /// </summary>
        public PrintType PrintPageType
        {
            get
            {
                return printType;
            }
            set
            {
                printType = value;
                // fZoomFactor is 0 until InitPage first runs. Only this setter, PageHorAlign,
                // DrawAreaSize and the preview margins handler call InitPage, so one of them must
                // run before printing or the drawing code receives a zero zoom.
                this.InitPage(value);
            }
        }
        /// <summary>
        /// 页水平对齐样式
        /// </summary>
        public HorAlignment PageHorAlign
        {
            get
            {
                return pageHorAlign;
            }
            set
            {
                pageHorAlign = value;
                // Always recomputes with OnePage rules, even when PrintPageType is GridFlow.
                this.InitPage(PrintType.OnePage);
            }
        }
        /// <summary>
        /// 预计打印表格的大小，象素
        /// </summary>
        public System.Drawing.Size DrawAreaSize
        {
            get
            {
                return sizeDrawAreaPixels;
            }
            set
            {
                sizeDrawAreaPixels = value;
                // Also uses OnePage rules whatever PrintPageType is, so setting it after
                // PrintPageType = GridFlow replaces the fixed GridFlow zoom with a fitted one.
                this.InitPage(PrintType.OnePage);
            }
        }
        /// <summary>
        /// 容器在A4打印页中的左上角坐标
        /// </summary>
        public System.Drawing.Point ContainerTopLeft
        {
            get
            {
                return pointContainerTopLeft;
            }
            set
            {
                pointContainerTopLeft = value;
            }
        }
        /// <summary>
        /// 打印出的内容
        /// </summary>
        public Size PrintedSize
        {
            get
            {
                return sizePrinted;
            }
        }
        /// <summary>
        /// 初始化打印页
        /// </summary>
        private void InitPage(PrintType type)
        {
            // fw and fh start at 1, so a zero draw-area dimension drops out of the minimum; with
            // both zero the zoom becomes 1 and is then capped.
            float fw = 1;
            float fh = 1;
            float fx;
            int ix;

            #region 先计算缩放倍数

            if (type == PrintType.OnePage)
            {
                if (sizeDrawAreaPixels.Width > 0)
                {
                    // Example: useful width 781 and an 850 px area give (781-1)*0.254/850 =
                    // 198.12/850 ≈ 0.233, which is below the cap, so the drawing fills the page
                    // width.
                    fw = (this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254f / (sizeDrawAreaPixels.Width);
                }
                if (sizeDrawAreaPixels.Height > 0)
                {
                    fh = (this.printingSystem.PageSettings.UsefulPageSize.Height - 1) * 0.254f / (sizeDrawAreaPixels.Height);
                }

                // The smaller ratio wins so the whole area fits both ways; afterwards fw > fh
                // marks height as the limiting side, which the centring step tests.
                if (fw < fh)
                    fZoomFactor = fw;
                else
                    fZoomFactor = fh;

                // A small draw area gives a ratio above the cap, and clamping stops it from being
                // enlarged; for example, 400 px wide gives 0.495, which is cut to 0.2857.
                if (fZoomFactor > (float)(1.0f / PIXELS_PER_MM))
                    fZoomFactor = (float)(1.0f / PIXELS_PER_MM);
            }

            // GridFlow ignores the draw area; fw and fh stay 1, so the centring test below is
            // false and the X offset is left as it was.
            if (type == PrintType.GridFlow)
                fZoomFactor = (float)(1.0f / PIXELS_PER_MM);

            #endregion

            #region 如果是中心对齐，计算左边偏离量

            // Only when height is the limiting direction is there spare width to centre in; the
            // page width is converted back to pixels at the zoom factor and half the difference
            // becomes the left offset.
            if (pageHorAlign == HorAlignment.Center && fw > fh)
            {
                // Example: area 600x1000 px, useful size 780x1100. fw ≈ 0.330 and fh ≈ 0.279, so
                // the zoom is 0.279. fx is 197.87/0.279 ≈ 709 px, so X = (709-600)/2 = 54 after
                // integer division.
                fx = (this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254f / fZoomFactor;
                ix = Convert.ToInt32(fx);
                // Only X is set. Y, and X when not centring, keep whatever ContainerTopLeft was
                // given.
                pointContainerTopLeft.X = Math.Abs(sizeDrawAreaPixels.Width - ix) / 2;
            }

            #endregion
        }

        /// <summary>
        /// Relays BasicFun's per-cell callback to subscribers of CustomDrawCellText; nothing
        /// happens when none is attached.
        /// </summary>
        private void CustomDrawCell(CustomDrawCellArg e)
        {
            if (CustomDrawCellText != null)
                CustomDrawCellText(e);

        }

        /// <summary>
        /// 打印容器
        /// </summary>
        public void PrintContainer()
        {
            basicFun.Zoom9 = Zoom9;
            // The handler is removed before it is added, so repeated printing raises CustomDrawCellText
            // once per cell.
            this.basicFun.CustomDrawCellText -= new Bravotix.Qyd.Print.BasicFun.CustomDrawCellHandler(CustomDrawCell);
            this.basicFun.CustomDrawCellText += new Bravotix.Qyd.Print.BasicFun.CustomDrawCellHandler(CustomDrawCell);
            // Draws the container's controls with the offset and zoom from InitPage; PrintPrepare
            // calls this between printingSystem.Begin and End.
            basicFun.DrawContainerControls(ctlContainer, pointContainerTopLeft, printingSystem, fZoomFactor);

            #region 如何是增值税发票，则打印一下文件防伪码

            // Any exception in the mark-image step is swallowed by the empty catch, so the
            // container already drawn still makes up the page. This includes a method that is not
            // found, whose null result then fails the bool cast.
            try
            {
                Data.UserControlSBXMBase OwnerSBXM = null;
                // The owner is the container itself or its direct parent; any other container ends
                // the method here without drawing an image.
                if (ctlContainer is Data.UserControlSBXMBase)
                    OwnerSBXM = (Data.UserControlSBXMBase)ctlContainer;
                else if (ctlContainer.Parent is Data.UserControlSBXMBase)
                    OwnerSBXM = ctlContainer.Parent as Data.UserControlSBXMBase;
                else
                    return;

                // The property getter is reached by its accessor name get_CAImageVisible, which
                // CallFunction finds even when it is non-public.
                if (!(bool)CallFunction(OwnerSBXM, "get_CAImageVisible", null))
                    return;

                System.Drawing.Image CAImage = (System.Drawing.Image)this.CallFunction(OwnerSBXM, "GetMarkImage", null);
                if (CAImage != null)
                {
                    System.Drawing.Point point = (System.Drawing.Point)CallFunction(OwnerSBXM, "get_CALocation", null);
                    int x = 0, y = 0;

                    // If either coordinate is zero or negative, the image is drawn at (0,0)
                    // without the container offset. Otherwise, for example, (100,50) with top-left
                    // (20,0) becomes (120,50), then both are scaled by the zoom.
                    if (point.X > 0 && point.Y > 0)
                    {
                        x = point.X + this.pointContainerTopLeft.X;
                        y = point.Y + this.pointContainerTopLeft.Y;
                    }

                    DevExpress.XtraPrinting.BrickGraphics graph = printingSystem.Graph;
                    // The size is scaled by the same zoom as the position, so the image keeps its
                    // on-screen proportions relative to the container.
                    graph.DrawImage(
                        CAImage,
                        new System.Drawing.RectangleF(
                            x * fZoomFactor,
                            y * fZoomFactor,
                            CAImage.Size.Width * fZoomFactor,
                            CAImage.Size.Height * fZoomFactor),
                        DevExpress.XtraPrinting.BorderSide.None,
                        System.Drawing.Color.Transparent);
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Resolves a type from its name with Type.GetType and creates an instance through that
        /// type's assembly with its parameterless constructor.
        /// </summary>
        private object GetObject(string typestr)
        {
          
            Type objtype;
            objtype = Type.GetType(typestr);
            System.Reflection.Assembly aa = objtype.Assembly;
            object obj = (object)aa.CreateInstance(objtype.ToString());
            return obj;
        }

        /// <summary>
        /// 调用方法,obj是对象，funcstr是方法名，param是参数
        /// </summary>
        private object CallFunction(object obj, string funcstr, object[] param)
        {
          
            //先把返回值置空
            object retval = null;
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Static |
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.NonPublic;

            // Searches instance, static, public and non-public methods, so private members and
            // property accessors are reachable.
            System.Reflection.MethodInfo[] methods = obj.GetType().GetMethods(flag);

            foreach (System.Reflection.MethodInfo method in methods)
            {
                // Only the name is compared. With overloads, the first one returned by GetMethods
                // is invoked and param must match its parameters. No match leaves retval null.
                if (method.Name == funcstr)   //寻找指定的方法
                {
                    retval = method.Invoke(obj, param);
                    break;
                }
            }
            return retval;
        }
        /// <summary>
        /// 预览打印
        /// </summary>
        public void PrintPreview(System.Windows.Forms.IWin32Window owner)
        {
            printingSystem.PreviewForm.WindowState = FormWindowState.Maximized;
            printingSystem.PreviewForm.Text = "打印预览";
            // The document is built before the dialog opens, using the zoom currently stored.
            PrintPrepare();

            // The handler is attached only while the modal dialog is open, so margin edits in the
            // preview rebuild the document but margin changes made later do not.
            printingSystem.AfterMarginsChange += new DevExpress.XtraPrinting.MarginsChangeEventHandler(printingSystem_AfterMarginsChange);
            printingSystem.PreviewForm.ShowDialog(owner);
            printingSystem.AfterMarginsChange -= new DevExpress.XtraPrinting.MarginsChangeEventHandler(printingSystem_AfterMarginsChange);
        }

        /// <summary>
        /// 打印预览时设置边距变化时事件
        /// </summary>
        private void printingSystem_AfterMarginsChange(object sender, DevExpress.XtraPrinting.MarginsChangeEventArgs e)
        {
            // Recomputes with OnePage rules regardless of PrintPageType, then rebuilds the whole
            // document against the new useful page size.
            this.InitPage(PrintType.OnePage);
            PrintPrepare();
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            PrintPrepare();
            // Shows the printer dialog for the document PrintPrepare just built.
            printingSystem.PrintDlg();

        }

        private void PrintPrepare()
        {
            // Begin and End bracket document creation; all drawing done by PrintContainer falls
            // between them.
            printingSystem.Begin();
            printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
            printingSystem.Graph.BeginUnionRect();
            if (PrintPageType == PrintType.GridFlow)
                printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
            this.PrintContainer();
            printingSystem.End();

        }

        public void PrintPdf(string exportpath)
        {
            this.PrintPrepare();
            // FileMode.Create overwrites any existing file at exportpath.
            System.IO.FileStream stream = new System.IO.FileStream(exportpath, System.IO.FileMode.Create);
            printingSystem.ExportToPdf(stream);
            stream.Close();

        }
        public void PrintHtml(string defaultfilename)
        {
            string strHtmlFileName;
            SaveFileDialog myFileDialog = new SaveFileDialog();
            myFileDialog.DefaultExt = "html";
            myFileDialog.FileName = "5";
            myFileDialog.Filter = "HTML文件(*.html)|*.html";
            // Nothing is built or exported when the dialog is cancelled.
            if (myFileDialog.ShowDialog() == DialogResult.OK)
            {
                strHtmlFileName = (string)myFileDialog.FileName;
                PrintPrepare();
                // Writes the freshly built document as HTML with utf-8 encoding to the path chosen
                // in the dialog.
                printingSystem.ExportToHtml(strHtmlFileName, "utf-8");
            }
        }

    }
}
