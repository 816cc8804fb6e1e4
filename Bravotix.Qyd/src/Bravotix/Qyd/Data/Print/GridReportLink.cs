/*
 * Builds a printout from header, grid and footer controls on a DevExpress PrintingSystem, scaled
 * by a zoom factor that InitPage derives. Between Begin and End, PrintPrepare draws in order: the
 * header with the grid placed under it, the content panel of UserControlSBXM as detail, that
 * control's CA image, and the footer as report footer. Preview, Print and PrintHtml each rebuild
 * the document this way before showing or exporting it.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Data.Print
{
	public class GridReportLink
	{
		const float PIXELS_PER_MM = 3.5F;
		private Control containerHead;
		private Control containerGrid;
		private Control containerFoot;
		private PrintingSystem printingSystem;
		private Point pointHeadLeftTop;
		private int iStartCol;
		private int iEndCol;
		private bool bIsOnePageCol;
		private bool bCenterPage;
		/// <summary>
		/// Stays 0 until PrintStartCol or PrintEndCol is set, because only those setters run
		/// InitPage. Changing IsOnePageCol alone does not recompute it.
		/// </summary>
		private float fZoomFactor;
		private int iGridWidth;
		private int iPaperWidth;
		private BasicFun basicFun;

		public Control DetailLeftControl;
		/// <summary>
		/// Must be set before printing, because DrawDetail reads its PanelContent. Its CA image is
		/// drawn at the fixed scale 0.2857143, not at fZoomFactor.
		/// </summary>
		public UserControlSBXMBase UserControlSBXM;

		/// <summary>在printingSystem上打印含网格的申报表</summary>
		public GridReportLink(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
			basicFun = new BasicFun();
		}

		public Control HeadContainer
		{
			get{return containerHead;}
			set{containerHead = value;}
		}
		public Control GridContainer
		{
			get{return containerGrid;}
			set{containerGrid = value;}
		}
		public Control FootContainer
		{
			get{return containerFoot;}
			set{containerFoot = value;}
		}
		public float ZoomFactor
		{
			get{return fZoomFactor;}
		}
		public Point HeadTopLeft
		{
			get{return pointHeadLeftTop;}
			set{pointHeadLeftTop = value;}
		}
		public int PrintStartCol
		{
			get{return iStartCol;}
			set
			{
				iStartCol = value;
				InitPage();
			}
		}
		public int PrintEndCol
		{
			get{return iEndCol;}
			set
			{
				iEndCol = value;
				InitPage();
			}
		}
		[Description("是一列页面")]
		public bool IsOnePageCol
		{
			get{return bIsOnePageCol;}
			set{bIsOnePageCol = value;}
		}
		public bool CenterPage
		{
			get{return bCenterPage;}
			set{bCenterPage = value;}
		}

		public void PrintPreview(IWin32Window owner)
		{
			PrintPrepare();
			printingSystem.PreviewForm.ShowDialog(owner);
		}

		public void Print()
		{
			PrintPrepare();
			printingSystem.PrintDlg();
		}

		public void PrintHtml(string defaultfilename)
		{
			System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
			dlg.DefaultExt = "html";
			dlg.FileName = "5";
			dlg.Filter = "HTML文件(*.html)|*.html";

			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string filename = dlg.FileName;
				PrintPrepare();
				this.printingSystem.ExportToHtml(filename, "utf-8");
			}
		}

		private void PrintPrepare()
		{
			printingSystem.PreviewForm.WindowState = FormWindowState.Maximized;
			printingSystem.PreviewForm.Text = "打印预览";
			printingSystem.Begin();
			printingSystem.Graph.Modifier = BrickModifier.Detail;
			DrawHead();
			printingSystem.Graph.Modifier = BrickModifier.Detail;
			DrawDetail();
			if (UserControlSBXM != null)
				UserControlSBXM.DrawCAImage(printingSystem.Graph, 0.2857143F);
			printingSystem.Graph.Modifier = BrickModifier.ReportFooter;
			DrawFoot();
			printingSystem.End();
		}

		private void DrawDetail()
		{
			basicFun.FootPanel = containerFoot;
			basicFun.HeadPanel = containerHead;
			basicFun.DrawContainerControls(UserControlSBXM.PanelContent, new Point(0, 0), printingSystem, fZoomFactor);
		}

		public void DrawHead()
		{
			if (containerHead == null)
				return;
			int iLeft = 1;
			// The header starts 1 pixel from the left. The grid is placed 21 pixels above the
			// header's bottom edge, so a 121-pixel header puts the grid at y = 100.
			basicFun.DrawContainerControls(containerHead, new Point(iLeft, 0), printingSystem, fZoomFactor);
			if (containerGrid != null)
				basicFun.DrawControl(containerGrid, new Point(0, containerHead.Height - 21), printingSystem, fZoomFactor);
		}

		public void DrawFoot()
		{
			if (containerFoot == null)
				return;
			int iLeft = containerFoot.Left;
			// The footer keeps its own Left as the horizontal offset, with a top of 0.
			basicFun.DrawContainerControls(containerFoot, new Point(iLeft, 0), printingSystem, fZoomFactor);
		}

		/// <summary>
		/// With IsOnePageCol, the grid width is fitted to the page width and capped at 0.2857143;
		/// otherwise the cap is used directly. A grid width of 0 keeps the factor at 1, so the cap
		/// decides. Example: page width 827 and grid width 800 give 826*0.254/800 = 0.2623, which
		/// is below the cap and is kept.
		/// </summary>
		private void InitPage()
		{
			int iWidth = iGridWidth;
			if (bIsOnePageCol)
			{
				float fWidthZoomFactor = 1;
				if (iWidth > 0)
					fWidthZoomFactor = (float)(printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254F / iWidth;
				fZoomFactor = fWidthZoomFactor;
				if (fZoomFactor > 0.2857143F)
					fZoomFactor = 0.2857143F;
			}
			else
				fZoomFactor = 0.2857143F;
		}
	}
}
