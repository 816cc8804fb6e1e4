/*
 * Draws a WinForms control tree onto a DevExpress PrintingSystem at a computed scale, then
 * previews, prints or exports it. The setters for page type, alignment and draw-area size each
 * rerun InitPage, which sets the shared zoom factor and, when centering applies, the container's
 * left offset. PrintPrepare opens a document, PrintContainer hands the container to BasicFun at
 * that zoom and overlays a mark image fetched by reflection, and the document is closed. Every
 * output method rebuilds through PrintPrepare before showing or exporting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Data.Print
{
	public class ContainerPrintLink
	{
		const float PIXELS_PER_MM = 3.5F;
		private PrintingSystem printingSystem;

		private Control ctlContainer;
		private Point pointContainerTopLeft;
		private Size sizePrinted;
		private PrintType printType;
		private HorAlignment pageHorAlign;
		public bool Zoom9;
		private Size sizeDrawAreaPixels;
		private BasicFun basicFun;
		/// <summary>
		/// Scale used for every draw. It stays 0 until a setter that runs InitPage is called, and
		/// it holds the last value computed.
		/// </summary>
		private float fZoomFactor;

		public BasicFun.CustomDrawCellHandler CustomDrawCellText;

		/// <summary>在printingSystem上打印容器</summary>
		public ContainerPrintLink(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
			basicFun = new BasicFun();
		}

		public PrintingSystem PrintingSystem
		{
			get{return printingSystem;}
		}
		public System.Windows.Forms.Control Container
		{
			get{return ctlContainer;}
			set{ctlContainer = value;}
		}
		public PrintType PrintPageType
		{
			get{return printType;}
			set
			{
				printType = value;
				// The zoom reflects whichever setter ran last. Setting DrawAreaSize or
				// PageHorAlign afterwards refits as OnePage and replaces a GridFlow zoom.
				InitPage(value);
			}
		}
		public HorAlignment PageHorAlign
		{
			get{return pageHorAlign;}
			set
			{
				pageHorAlign = value;
				InitPage(PrintType.OnePage);
			}
		}



		public Size DrawAreaSize
		{
			get{return sizeDrawAreaPixels;}
			set
			{
				sizeDrawAreaPixels=value;
				InitPage(PrintType.OnePage);
			}
		}

		public Point ContainerTopLeft
		{
			get{return pointContainerTopLeft;}
			// InitPage overwrites X when centering applies, so set this after the sizing setters
			// to keep a chosen X.
			set{pointContainerTopLeft = value;}
		}
		public Size PrintedSize
		{
			get{return sizePrinted;}
		}
		/// <summary>
		/// For OnePage, picks the smaller of the width and height factors, so the draw area fits
		/// both ways, then caps it at 0.2857143. GridFlow uses the cap directly, and any other type
		/// leaves the previous zoom unchanged. Example: page numbers 827 by 1169 and a 600 by 1000
		/// draw area give 826*0.254/600 = 0.3497 wide and 1168*0.254/1000 = 0.2967 high. The
		/// smaller, 0.2967, is above the cap, so the zoom becomes 0.2857143.
		/// </summary>
		private void InitPage(PrintType type)
		{
			float fWidthZoomFactor = 1;
			float fHeightZoomFactor = 1;
			if (type == PrintType.OnePage)
			{
				// A zero width or height keeps that factor at 1, so the other dimension and the
				// cap decide the zoom.
				if (sizeDrawAreaPixels.Width > 0)
					fWidthZoomFactor = (float)(printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254F / sizeDrawAreaPixels.Width;
				if (sizeDrawAreaPixels.Height >0)
					fHeightZoomFactor = (float)(printingSystem.PageSettings.UsefulPageSize.Height - 1) * 0.254F / sizeDrawAreaPixels.Height;

				if (fWidthZoomFactor < fHeightZoomFactor)
					fZoomFactor = fWidthZoomFactor;
				else
					fZoomFactor = fHeightZoomFactor;
				if (fZoomFactor > 0.2857143F)
					fZoomFactor = 0.2857143F;
			}

			if (type == PrintType.GridFlow)
				fZoomFactor = 0.2857143F;

			// Only OnePage can reach this, because both factors stay 1 for other types. It moves
			// the container origin by half the gap between the draw width and the page width at
			// the zoom factor.
			if (pageHorAlign == HorAlignment.Center && fWidthZoomFactor > fHeightZoomFactor)
			{
				// Continuing the example: 209.804/0.2857143 gives 734.3, which rounds to 734. X
				// then becomes |600 - 734| / 2 = 67 after integer division.
				float width = (printingSystem.PageSettings.UsefulPageSize.Width - 1)* 0.254F/fZoomFactor;
				int iWidthInPixel = System.Convert.ToInt32(width);

				pointContainerTopLeft.X = Math.Abs(sizeDrawAreaPixels.Width-iWidthInPixel)/2;
			}
		}
		private void CustomDrawCell(CustomDrawCellArg e)
		{
			if (CustomDrawCellText != null)
				CustomDrawCellText(e);
		}
		public void PrintContainer()
		{		
			basicFun.Zoom9 = Zoom9;
			// Removing before adding keeps exactly one subscription of this handler when
			// PrintContainer runs again, for example after a margin change rebuilds the document.
			basicFun.CustomDrawCellText -= new BasicFun.CustomDrawCellHandler(CustomDrawCell);
			basicFun.CustomDrawCellText += new BasicFun.CustomDrawCellHandler(CustomDrawCell);
			basicFun.DrawContainerControls(ctlContainer, pointContainerTopLeft, printingSystem, fZoomFactor);

			try
			{
				// The mark image comes from the container or its direct parent when either is a
				// UserControlSBXMBase. Otherwise only the controls are printed.
				UserControlSBXMBase CAControl = null;
				if (ctlContainer is UserControlSBXMBase)
					CAControl = (UserControlSBXMBase)ctlContainer;
				else if (ctlContainer.Parent is UserControlSBXMBase)
					CAControl = ctlContainer.Parent as UserControlSBXMBase;
				else
					return;
				
				// CallFunction returns null when no method has the given name. Unboxing that null
				// to bool or Point then throws, and the empty catch below ends the method with the
				// controls already drawn.
				if (!(bool)CallFunction(CAControl,"get_CAImageVisible", null))
					return;  
				
				Image image1 = (Image)CallFunction(CAControl, "GetMarkImage", null);
				if (image1 != null)
				{
					Point attachP = (Point)CallFunction(CAControl,"get_CALocation",null);
						
					int x=0;int y=0;
					// The location is offset by the container origin only when both coordinates
					// are positive; otherwise the image goes at (0,0). Example: location (100,50)
					// with origin (20,0) gives (120,50), drawn at 34.29, 14.29 with zoom
					// 0.2857143, and the image's pixel size is scaled the same way.
					if (attachP.X > 0 && attachP.Y > 0)
					{
						x=attachP.X + pointContainerTopLeft.X;
						y=attachP.Y +pointContainerTopLeft.Y;
					}
						
					BrickGraphics gp = printingSystem.Graph;
					gp.DrawImage(image1, new RectangleF(x * fZoomFactor,
						y * fZoomFactor, 
						(float)(image1.Size.Width * fZoomFactor), 
						(float)(image1.Size.Height * fZoomFactor))
						, BorderSide.None, Color.Transparent);
				}
			}
			catch(Exception)
			{
				
			}
		}

		private object GetObject(string typestr)
		{
			Type newtype=Type.GetType(typestr);
			System.Reflection.Assembly ass=newtype.Assembly;
			object lp=ass.CreateInstance(newtype.ToString());
			return lp;
		}
		/// <summary>
		/// Invokes the first method that GetMethods returns with a matching name, searching public
		/// and non-public, instance and static members and ignoring parameter lists. It returns
		/// null when no name matches or the method returns nothing.
		/// </summary>
		private object CallFunction(object obj,string funcstr,object[] param)
		{
			object ret = null;
			System.Reflection.BindingFlags flag=(System.Reflection.BindingFlags)(System.Reflection.BindingFlags.Instance|
				System.Reflection.BindingFlags.Static|
				System.Reflection.BindingFlags.Public|
				System.Reflection.BindingFlags.NonPublic);
			System.Reflection.MethodInfo[] mis=obj.GetType().GetMethods(flag);
			foreach(System.Reflection.MethodInfo mi in mis)
			{
				if(mi.Name==funcstr)
				{
					ret=mi.Invoke(obj,param);
					break;
				}
			}
			return ret;
		}
		public void PrintPreview(IWin32Window owner)
		{
			printingSystem.PreviewForm.WindowState = FormWindowState.Maximized;
			printingSystem.PreviewForm.Text = "打印预览";
			PrintPrepare();
			// While the modal preview is open, a margin change refits the page as OnePage and
			// rebuilds the document. The handler is removed once the dialog closes.
			printingSystem.AfterMarginsChange += new DevExpress.XtraPrinting.MarginsChangeEventHandler(printingSystem_AfterMarginsChange);
			printingSystem.PreviewForm.ShowDialog(owner);
			printingSystem.AfterMarginsChange -= new DevExpress.XtraPrinting.MarginsChangeEventHandler(printingSystem_AfterMarginsChange);
		}

		private void printingSystem_AfterMarginsChange(object sender, DevExpress.XtraPrinting.MarginsChangeEventArgs e)
		{
			InitPage(PrintType.OnePage);
			PrintPrepare();
		}
		//带提示选择打印机打印
		public void Print()
		{
			PrintPrepare();
			printingSystem.PrintDlg();
		}
		
		private void PrintPrepare()
		{
			printingSystem.Begin();
			printingSystem.Graph.Modifier = BrickModifier.Detail;
			printingSystem.Graph.BeginUnionRect();
			if (PrintPageType == PrintType.GridFlow)
				printingSystem.Graph.Modifier = BrickModifier.Detail;
			PrintContainer();
			printingSystem.End();
		}

		public void PrintPdf(string exportpath)
		{
			PrintPrepare();
			System.IO.FileStream xlspath = new System.IO.FileStream(exportpath, System.IO.FileMode.Create);
			printingSystem.ExportToPdf(xlspath);
			xlspath.Close();
		}

		public void PrintHtml(string defaultfilename)
		{
			System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
			dlg.DefaultExt = "html";
			dlg.FileName = "5"; 
			dlg.Filter = "HTML文件(*.html)|*.html";        
			
			// The document is built only after the user confirms a file. On cancel nothing is
			// drawn or written.
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string filename = dlg.FileName;
				PrintPrepare();
				this.printingSystem.ExportToHtml(filename, "utf-8");

			}
		}
	}
}
