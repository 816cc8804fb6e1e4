using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Hd07;
using System.Xml.XPath;
using System.Xml;
using System.Xml.Xsl;
using System.Text;
using Bravotix.Qyd.CA;
using System.Reflection;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.AppForms;
using Point=System.Drawing.Point;
using Bravotix.Qyd;
using Bravotix.Qyd.CA;
namespace Bravotix.Qyd
{
	public delegate string GetCASignStringEventHandler(string source);
	public delegate string GetCAPasswordEventHandler();
	public delegate void VerifySignEventHandler(string sourceString, string signedString);
}//Bravotix.Qyd
namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// UserControlSBXMBase 申报相关的UserControl的基类
	/// </summary>
	public partial class UserControlSBXMBase : System.Windows.Forms.UserControl
	{   
        public Color BackGroundColor;
		public NsrEnvironment NsrEnvironment;
        public Bravotix.Qyd.Forms.EditBox CurrentEditBox = null;
        protected Panel panelContent;
        public NsrBasicInfor NsrBasicInfor;
        public object ZenmetorData;
        public Hd07.DJ_SZPM DJ_SZPM07;
        public Hd.DJ_SZPM DJ_SZPM;
        public DateTime SSQS;
        public DateTime SSQZ;
        public bool ZenmetorControlLoaded;
        private SbxmBase parentSbxmBase = null;
        private bool fullScreen = false;
        private bool userModified = false;
        private bool scaled = false;
        private AxHost caHost = null;
        private System.ComponentModel.Container components = null;

        public UserControlSBXMBase()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
        public bool FullScreen
        {
            get { return fullScreen; }
            set 
            {
                fullScreen = value;
                if (value) DockPadding.All = 0;
                else
                {
                    DockPadding.Bottom = 18;
                    DockPadding.Left = 8;
                    DockPadding.Right = 16;
                    DockPadding.Top = 8;
                }
            }//set
        }//FullScreen

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(8, 8);
            this.panelContent.Name = "panelContent";
            this.panelContent.TabIndex = 0;
            // 
            // UserControlSBXMBase
            // 
            this.Controls.Add(this.panelContent);
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlSBXMBase";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlSBXMBase_Paint);
            this.ResumeLayout(false);

        }//InitializeComponent
     #endregion

       public virtual void PostEditor()
        {
        }

        public Panel PanelContent
        {
            get { return panelContent; }
        }

        public SbxmBase ParentSbxmBase
        {
            get 
            {
                if (parentSbxmBase == null)
                {
                    Control c = Parent;
                    for (; c != null; c = c.Parent)
                        if (c is SbxmBase) return c as SbxmBase;                
                    parentSbxmBase = c as SbxmBase;
                }
                return parentSbxmBase;
            }
            set { parentSbxmBase = value; }
        }
        
        /// <summary>
        /// 当前控件的标题，如：基本信息表
        /// </summary>
        public virtual string Title
        {
            get
            {
                if (NsrEnvironment != null)
                    return NsrEnvironment.SBXMMC;
                return string.Empty;
            }
        }
        /// <summary>
        /// 得到纸张设定参数时，按该参数进行存取（数据库参数或xml文件名）
        /// 缺省情况下得到申报项目代码（配套纸张大小设置）
        /// 加入XSLKey以示区分以纸张大小通用和明细表纸张大小可以独立设置，只有通过存储过程自动生成的明细表，取消了这种区分
        /// 非明细表中各个大小一致的表，如204表利润表也取消了这种区分
        /// </summary>
        [BrowsableAttribute(false)]
        public virtual string PageSetupKey
        {
            get
            {
                if (NsrEnvironment != null)
                    return NsrEnvironment.SBXMDM + XSLKey;
                return GetType().Name;
            }
        }

        public virtual Point CALocation
        {
            get { return Point.Empty;}
        }

        /// <summary>
        /// Save申报表数据：由各个申报控件在用户输入数据后调用，完成后trig一个saved事件
        /// </summary>
        /// <param name="sender">一般指di对象</param>
        public virtual void Save(object sender)
        {

        }
        
        #region 处理申报表数据
        /// <summary>
        /// 将sbbData中的数据加载到界面控件(EditBox/Datagrid)中
        /// </summary>
        public virtual void LoadZenmetorControl()
        {
            if (ZenmetorCASignItem == null)
            {
                if (caHost != null)
                {
                    HideCA();
                    DisableCALabel();
                }
                if(caLabel!=null)caLabel.Text = string.Empty;
                
            }
            else
            {
                caLabel.Text = string.Empty;
                if (NsrEnvironment.CurFolder == FolderType.Sent||ParentSbxmBase.CASignVerified) SetCAText(ZenmetorCASignItem.SignStr);

                if (CAHost != null && File.Exists(CAMarkFileName))
                {
                    ShowCA();
                    CAHost.GetType().InvokeMember("varData", BindingFlags.Public | BindingFlags.SetProperty | BindingFlags.Instance, null, CAHost, new object[] { ZenmetorCASignItem.SignStr });
                    CAHost.GetType().InvokeMember("varSealData", BindingFlags.Public | BindingFlags.SetProperty | BindingFlags.Instance,null,CAHost,new object[]{GetCAMarkString()});
                    CAHost.GetType().InvokeMember("SealVerify", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, CAHost, new object[] { });
                    CAHost.Location = CALocation;
                }
                else HideCA();
            }
            SortControls();
        }

        /// <summary>
        /// 设置所有的可编辑单元格的背景颜色
        /// </summary>
        protected void SetEditControlBackColor()
        {
            SetEditControlBackColor(panelContent);
        }
        private void SetEditControlBackColor(Panel panel)
        {
            foreach (Control c in panel.Controls)
            {
                if (c is TextBox) SetEditControlBackColor(c as TextBox);
                else if (c is Panel)
                {
                    SetEditControlBackColor(c as Panel);
                }
            }
        }

        /// <summary>
        /// 根据单元格的是否为只读属性设置单元格的背景颜色
        /// </summary>
        public void SetEditControlBackColor(TextBox textBox)
        {
            textBox.BackColor = textBox.ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
        }

        /// <summary>
        /// 得到默认格式EditBox的名称
        /// </summary>
        /// <param name="row">行号</param>
        /// <param name="column">列号</param>
        /// <returns></returns>
        protected string GetDefaultControlName(int row,int column)
        {
            return "editBoxR" + row.ToString("00") + "C" + column.ToString("00");
        }

        /// <summary>
        /// 根据Control名得到行号
        /// </summary>
        /// <param name="name">control的名称，通常为"editBox"+"R"+"00"+"C"+"00"</param>
        /// <returns></returns>
        protected virtual int GetRowByControlName(string name)
        {
            return int.Parse(name.Substring(8, 2));
        }

        /// <summary>
        /// 根据Control名得到列号
        /// </summary>
        /// <param name="name">control的名称，通常为"editBox" +"R"+"00"+"C"+"00"</param>
        /// <returns></returns>
        protected virtual int GetColumnByControlName(string name)
        {
            return int.Parse(name.Substring(11, 2));
        }

        /// <summary>
        /// 得到指定行，指定列的EditBox
        /// </summary>
        /// <param name="row">行号，如：1，2，3，4，……</param>
        /// <param name="column">列号，如：1，2，3，4，……</param>
        /// <returns>指定的EditBox</returns>
        public EditBox FindEdior(int row, int column)
        {
            return FindControl(row, column);
        }

        /// <summary>
        /// 得到指定行，指定列的EditBox
        /// </summary>
        /// <param name="row">行号，如：1，2，3，4，……</param>
        /// <param name="column">列号，如：1，2，3，4，……</param>
        /// <returns>指定的EditBox</returns>
        protected virtual EditBox FindControl(int row, int column)
        {
            return FindEditBoxByName(GetDefaultControlName(row,column));
        }

        /// <summary>
        /// 得到指定行名，指定列名的EditBox
        /// </summary>
        /// <param name="row">行号，如：R7</param>
        /// <param name="column">列名，如：C1</param>
        /// <returns>指定的EditBox</returns>
        protected virtual EditBox FindControl(int row, string column)
        {
            return FindControl("R" + row.ToString(), column);
        }

        /// <summary>
        /// 得到指定行名，指定列名的EditBox
        /// </summary>
        /// <param name="row">行号，如：R7</param>
        /// <param name="column">列名，如：C1</param>
        /// <returns>指定的EditBox</returns>
        protected EditBox FindControl(string row, string column)
        {
            return FindEditBoxByName("editBox" + row + column);
        }
        protected EditBox FindEditBoxByName(string name)
        {
            return FindControlByName(name) as EditBox;
        }
        protected Control FindControlByName(string name)
        {
            return FindControlByName(panelContent, name);
        }
        private Control FindControlByName(Control parentControl,string name)
        {
            foreach (Control childControl in parentControl.Controls)
            {
                if (childControl is Panel)
                {
                    Control control = FindControlByName(childControl, name);
                    if (control != null) return control;
                }

                if (childControl.Name == name) return childControl;
            }
            return null;
        }

        /// <summary>
        /// 将申报表中填报的数据加载到控件中
        /// </summary>
        public virtual void LoadZenmetorData()
        {

        }
        protected string GetHedsjFileName( string hdsjDirectory, string hedsjType)
        {
            string filter = "*" + hedsjType + "*.xml";
            string[] fileNames = Directory.GetFiles(hdsjDirectory, filter);
            if (fileNames == null || fileNames.Length == 0) return string.Empty;
            Array.Sort(fileNames);
            return fileNames[fileNames.Length - 1];
        }
        private void UserControlSBXMBase_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (FullScreen) return;
            //画边框
            int lineWidth = 4;
            e.Graphics.DrawLine(System.Drawing.Pens.Black, panelContent.Left, panelContent.Top - 1, panelContent.Right, panelContent.Top - 1);
            e.Graphics.DrawLine(System.Drawing.Pens.Black, panelContent.Right, panelContent.Top , panelContent.Right, panelContent.Bottom);
            e.Graphics.DrawLine(System.Drawing.Pens.Black, panelContent.Right, panelContent.Bottom, panelContent.Left, panelContent.Bottom);
            e.Graphics.DrawLine(System.Drawing.Pens.Black, panelContent.Left - 1, panelContent.Bottom, panelContent.Left - 1, panelContent.Top - 1);
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Brushes.Gray, lineWidth);
            e.Graphics.DrawLine(p, panelContent.Left + lineWidth, panelContent.Bottom + lineWidth / 2 + 1, panelContent.Right + lineWidth, panelContent.Bottom + lineWidth / 2 + 1);
            e.Graphics.DrawLine(p, panelContent.Right + lineWidth / 2 + 1, panelContent.Top + lineWidth, panelContent.Right + lineWidth / 2 + 1, panelContent.Bottom + lineWidth);
            p.Dispose();
        }
        private string GetCASignString(string source)
        {
            SbxmBase sbxmBase = this.ParentSbxmBase;
            if (sbxmBase == null) return null;
            return sbxmBase.GetCASignString(source);
        }
        #endregion

        #region 公用方法
        protected virtual string XSLKey
        {
            get { return this.NsrEnvironment.SBXMDM; }
        }
        [BrowsableAttribute(false)]
        public string ReportCode
        {
            get { return XSLKey; }
        }
        protected virtual string XslVersion
        {
            get
            {
                return null;
            }
        }
        private string GetAbstractString()
        {
            return GetAbstractString(this.NsrEnvironment.SBXMDM,XSLKey,this.ParentSbxmBase.ZenmetorStream);
        }

        /// <summary>
        /// 计算申报表数据摘要的函数
        /// </summary>
        private static string GetAbstractString(string sbxmdm,string xslKey,Stream zenmetorStream)
        {
            if(zenmetorStream==null) return string.Empty;

            XslTransform xt=new XslTransform();
            XmlTextReader sr=new XmlTextReader(SbxmBase.GetXsl(sbxmdm,xslKey));
            xt.Load(sr,new XmlUrlResolver(),null);
            zenmetorStream.Position = 0;
            StreamReader zenmetorDataStream=new StreamReader(zenmetorStream,Encoding.GetEncoding("gb2312"));
            XPathDocument doc=new XPathDocument(zenmetorDataStream);
            System.IO.MemoryStream resultStream=new MemoryStream();
            XmlTextWriter xw=new XmlTextWriter(resultStream,Encoding.Default);
            xw.Formatting=Formatting.Indented;
            xt.Transform(doc,null,xw,null);
            xw.Close();
            string ret=System.Web.HttpUtility.HtmlDecode(System.Text.Encoding.Default.GetString(resultStream.ToArray()));
            StaticLib.WriteLog(ret);
            return ret;
        }
        /// <summary>
        /// 返回印章图片是否显示在画面上
        /// </summary>
        [BrowsableAttribute(false)]
        public bool CAImageVisible
        {
            get { return NsrEnvironment.ShowCAImage && caHost != null && caHost.Visible; }
        }

        /// <summary>
        /// 获得印章图片显示控件，加载不到控件时返回null
        /// </summary>
        [BrowsableAttribute(false)]
        public AxHost CAHost
        {
            get
            {
                if (caHost == null)
                {
                    if (!NsrEnvironment.ShowCAImage) return null;
                    Type type = Type.GetTypeFromCLSID(new Guid("0E401E94-0DFB-4137-8EF2-51C5D69B1A6F"));
                    if (type == null) { return null; }
                    try
                    {
                        Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "AxInterop.StampPicLib.dll"));
                        caHost = (assembly.CreateInstance("AxStampPicLib.AxStampPic") as AxHost);
                        caHost.BeginInit();
                        caHost.Name = "axStampPic";
                        caHost.Enabled = true;
                        caHost.CausesValidation = false;
                        this.panelContent.Controls.Add(caHost);
                        caHost.ContainingControl = this;
                        caHost.EndInit();
                        AttachPaintEvent(this);
                    }
                    catch
                    {
                        if (caHost != null && this.panelContent.Controls.Contains(caHost)) this.panelContent.Controls.Remove(caHost);
                        caHost = null;
                        return null;
                    }
                    if (caRefreshControl != null) caRefreshControl.Paint += new PaintEventHandler(caRefreshControl_Paint);
                }//if(caHost==null)
                return caHost;
            }//get
        }
        protected virtual Control caRefreshControl
        {
            get { return null; }
        }
        private void AttachPaintEvent(Control control)
        {
            control.Paint += new PaintEventHandler(control_Paint);
            if (control.Controls != null)
            {
                foreach (Control childControl in control.Controls) AttachPaintEvent(childControl);
            }
        }
        protected virtual Label caLabel
        {
            get { return null; }
        }

        /// <summary>
        /// 在后台打印报表时加载印章图片
        /// </summary>
        /// <param name="graphics">打印用图形控件</param>
        /// <param name="rate">屏幕显示与打印机显示的比例；缺省为印章打印所用的 1/3.5</param>
        public void DrawCAImage(BrickGraphics graphics, float rate = 0.2857143F)
        {
            try
            {
                if (caHost != null && caHost.Visible)
                {
                    int width = 0, height = 0;
                    if (CALocation.X > 0) if (CALocation.Y > 0) { width = CALocation.X; height = CALocation.Y; }
                    Image image = GetMarkImage();
                    graphics.DrawImage(image, new RectangleF(width * rate, height * rate, image.Size.Width * rate, image.Size.Height * rate), BorderSide.None, Color.Transparent);
                }
            }
            catch { }
        }

        /// <summary>
        /// 获得印章图片
        /// </summary>
        protected Image GetMarkImage()
        {
            string imageString = CAHost.GetType().InvokeMember("varPicture", BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance, null, CAHost,
                new object[] { }) as string;
            byte[] imageByte = Convert.FromBase64String(imageString);
            MemoryStream memStream = new MemoryStream(imageByte);
            Image image = Image.FromStream(memStream);
            return image;
        }

        /// <summary>
        /// 获取CA验证信息，以CASignItem的形式返回，如果用户未登录返回缺省信息
        /// </summary>
        protected virtual CASignItem ZenmetorCASignItem
        {
            get
            {
                //注销时用该函数，有些XSLKey对应的控件在转xml时无此属性，因此需作下面的处理
                if (ZenmetorData != null)
                {
                    try
                    {
                        CASign s = ZenmetorData.GetType().InvokeMember("CASign", BindingFlags.Public | BindingFlags.GetField | BindingFlags.Instance, null, ZenmetorData, null) as CASign;
                        if (s == null) return null;
                        foreach (CASignItem csi in s.BDList)
                        {
                            if (csi.BDID == XSLKey) return csi;
                        }
                        return null;
                    }
                    catch { return null; }
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 显示印章图片
        /// </summary>
        protected void ShowCA()
        {
            CAHost.Location = CALocation;
            CAHost.BringToFront();
            CAHost.Visible = true;
        }
        /// <summary>
        /// 隐藏印章图片
        /// </summary>
        public void HideCA()
        {
            if (caHost != null) caHost.Visible = false;
        }
        public void DisableCALabel()
        {
            caLabel.ForeColor = Color.Gray;
        }
        private void EnableCALabel()
        {
            caLabel.ForeColor = (NsrEnvironment.CurFolder == FolderType.ToSend) ? Color.Black : Color.Gray;
        }
        private void SetCAText(string signString)
        {
            // A page without a signature label (caLabel null, as the base gives) shows no signature text.
            if (caLabel == null) return;
            if (signString == null) caLabel.Text = string.Empty;
            else if (signString.Length == 128)
            {
                int length = signString.Length / 2;
                caLabel.Text = signString.Substring(0, length) + "\r\n" + signString.Substring(length);
            }
            else caLabel.Text = signString;
            EnableCALabel();
        }

        /// <summary>
        /// 签字（通过报表XMLDOC）
        /// </summary>
        /// <param name="parentSbxmBase">申报表框架类对象</param>
        /// <param name="xslKey">网上申报标单的BDID</param>
        /// <param name="xslVersion">Xsl的版本号</param>
        /// <param name="password">印章打开口令</param>
        /// <returns>验证后的数据</returns>
        public static CASignItem GetCASignItem(SbxmBase parentSbxmBase, string xslKey, string xslVersion, string password)
        {
            CASignItem csi = new CASignItem();
            csi.BDID = xslKey;
            csi.MarkStr = parentSbxmBase.NsrEnvironment.CAXLH;
            csi.XslVersion = xslVersion;
            csi.SignStr = parentSbxmBase.GetCASignString(GetAbstractString(parentSbxmBase.NsrEnvironment.SBXMDM, xslKey, parentSbxmBase.ZenmetorStream));
            return csi;
        }

        /// <summary>
        /// 对申报表当前对象签章
        /// </summary>
        /// <param name="password">印章打开口令</param>
        /// <returns>验证后的数据</returns>
        public CASignItem GetCASignItem(string password) 
        {
            CASignItem csi = GetCASignItem(ParentSbxmBase,XSLKey,XslVersion,password);
            SetCAText(csi.SignStr);

            if (CAHost == null) return csi;
            if (NsrEnvironment.CAType == CALoadType.cloud)
            {
                int count;
                try
                {
                    count = (int)CAHost.GetType().InvokeMember("GetSealCount", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, CAHost, new object[] { });
                    if (count <= 0)
                    {
                        HideCA();
                        return csi;
                    }
                }
                catch { return csi; }

                ShowCA();
                CAHost.GetType().InvokeMember("varData", BindingFlags.Public | BindingFlags.SetProperty | BindingFlags.Instance, null, CAHost, new object[]{csi.SignStr});
                CAHost.GetType().InvokeMember("strPassword", BindingFlags.Public | BindingFlags.SetProperty | BindingFlags.Instance, null, CAHost, new object[] { password });
                CAHost.GetType().InvokeMember("SealSign", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, CAHost, new object[]{});
                CAHost.Location = CALocation;

                SaveCAMarkString(CAHost.GetType().InvokeMember("varSealData", BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance, null, CAHost,new object[]{}) as string);
            }
            else
            {
                HideCA();
            }
            return csi;
        }
        [BrowsableAttribute(false)]
        public string CAMarkFileName
        {
            get
            {
                string fileName = "CA" + ParentSbxmBase.Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + XSLKey + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
                string folder = (NsrEnvironment.CurFolder == FolderType.ToSend) ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
                string fileFullName = Path.Combine(folder, fileName);
                return fileFullName;
            }
        }
        public void DeleteCAMarkFile()
        {
            string caMarkFileName = CAMarkFileName;
            if (File.Exists(caMarkFileName)) File.Delete(caMarkFileName);
        }
        private string GetCAMarkString()
        {
            if (File.Exists(CAMarkFileName))
            {
                StreamReader sr = new StreamReader(CAMarkFileName, Encoding.Default);
                try
                {
                    return sr.ReadToEnd();
                }
                finally
                {
                    sr.Close();
                }
            }
            else return string.Empty;
        }
        private void SaveCAMarkString(string caMarkString)
        {
            StreamWriter sw = new StreamWriter(CAMarkFileName, false, Encoding.Default);
            try
            {
                sw.Write(caMarkString);
            }
            finally
            {
                sw.Close();
            }
        }

        public void RefreshCAImage()
        {
            if (this.caHost != null && this.caHost.Visible) this.caHost.Refresh();
        }

        private void caRefreshControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            RefreshCAImage();
        }

        #endregion

        #region 处理申报表数据改变的事件
        private EventHandler saved;
        /// <summary>
        /// 标单内容发生改变
        /// </summary>
        public event EventHandler ZenmetorChanged
        {
            add { saved += value; }
            remove { saved -= value; }
        }
        protected void TrigZenmetorChangedEvent()
        {
            if (saved == null) return;
            if (NsrEnvironment.CurFolder == FolderType.Sent) return;
            if (!ZenmetorControlLoaded) return;
            saved(this, null);
        }

        private EventHandler interCalculationNeeded;
        /// <summary>
        /// 请求框架类进行自动计算
        /// </summary>
        public event EventHandler OnInterCalculation
        {
            add { interCalculationNeeded += value; }
            remove { interCalculationNeeded -= value; }
        }
        protected void TrigInterCalculationEvent()
        {
            if (interCalculationNeeded != null)
                interCalculationNeeded(this, null);
        }
        #endregion

        #region 有助于修改某一个编辑控件的外观的逻辑
        private void control_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            if (caRefreshControl != null && caRefreshControl.Name != control.Name)
                caRefreshControl.Invalidate();
        }

        public virtual void SortControls()
        {
            if(NsrEnvironment.SBXMDM.StartsWith("FB"))
                SortControls(2);  //YFB01附表水平优先
            else
                SortControls(0);   //垂直优先     
        }
        
        public void SortControls(int horizontalColumns)
        {
            ArrayList topArray = new ArrayList();
            ArrayList leftArray = new ArrayList();
            int rp = 0;
            foreach (Control control in PanelContent.Controls)
            {
                if (!(control is TextBox)) continue;
                if (caLabel != null && caLabel.Top < control.Top) rp++;
                else
                {
                    if (!topArray.Contains(control.Top)) topArray.Add(control.Top);
                    if (!leftArray.Contains(control.Left)) leftArray.Add(control.Left);
                }
            }
            topArray.Sort();
            leftArray.Sort();
            int rpStart = topArray.Count * leftArray.Count;
            foreach (Control control in PanelContent.Controls)
            {
                if (!(control is TextBox)) continue;
                if (caLabel != null && caLabel.Top < control.Top) control.TabIndex = rpStart + rp--;
                else
                {
                    int row = topArray.IndexOf(control.Top);
                    int column = leftArray.IndexOf(control.Left);
                    if (horizontalColumns > 0)
                        control.TabIndex = topArray.Count * (column / horizontalColumns) * horizontalColumns + row * horizontalColumns + column % horizontalColumns;
                    else control.TabIndex = leftArray.Count * row + column;
                }
            }
        }

        #endregion
        
        public bool SetEditorValue(int row,int column,decimal editorValue)
        {
            return SetEditorValue(FindControl(row,column),editorValue);
        }
        public virtual bool SetEditorValue(EditBox editBox,decimal editorValue)
        {
            if (editBox.Value == editorValue) return false;
            editBox.Value = editorValue;
            TrigZenmetorChangedEvent();
            return true;
        }
        public virtual bool UserModified
        {
            get{return userModified;}
            set{userModified=value;}
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(XSLKey!=null) if(XSLKey.StartsWith("FB5")||XSLKey.StartsWith("FB6")||XSLKey.StartsWith("FB7")||XSLKey.StartsWith("FB8"))
                    return base.ProcessCmdKey(ref msg, keyData);
            if (msg.WParam.ToInt32() == (int)Keys.Enter)//'\r'
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// A page is scaled by its first host form only: a part keeps one instance of a page
        /// (Instance) that each new host form takes in and would scale once more.
        /// </summary>
        protected override void ScaleCore(float dx, float dy)
        {
            if(scaled)
                return;
            scaled = true;
            base.ScaleCore(dx, dy);
        }
        private bool ExistGridControl(System.Windows.Forms.Panel parentPanel)
        {
            foreach(Control control in parentPanel.Controls)
            {
                if (control is DevExpress.XtraGrid.GridControl) return true;
                if (( control is Panel)&&ExistGridControl(control as Panel)) return true;
            }
            return false;
        }

        /// <summary>
        /// //表头
        /// </summary>
        protected virtual Panel ReportHeadPanel
        {
            get { return null; }
        }
        /// <summary>
        /// //表尾
        /// </summary>
        protected virtual Panel ReportFootPanel
        {
            get { return null; }
        }

        public virtual void ReportPrintPreview()
        {
            bool existGridControl = ExistGridControl(panelContent);
            PrintingSystem printSys = new PrintingSystem();
            string folder = this.NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fsps = new FormZenmetorPageSetup(this.XSLKey, folder);
            fsps.ZenmetorPageSetup(ref printSys);
            if (existGridControl)
            {
                GridReportLink report = new GridReportLink(printSys);
                report.UserControlSBXM = this;
                report.HeadContainer = this.ReportHeadPanel;
                report.FootContainer = this.ReportFootPanel;
                report.PrintPreview(this);
            }
            else
            {
                ContainerPrintLink report = new ContainerPrintLink(printSys);
                report.DrawAreaSize = new Size(this.Width + 4, this.Height);
                report.Container = this;
                report.ContainerTopLeft = new Point(0, 0);
                report.PrintPreview(this);
            }
        }
        public virtual void ReportPrint()
        {
            PrintingSystem printSys = new PrintingSystem();
            string folder = this.NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fsps = new FormZenmetorPageSetup(this.XSLKey, folder);
            fsps.ZenmetorPageSetup(ref printSys);
            {
                ContainerPrintLink report = new ContainerPrintLink(printSys);
                report.DrawAreaSize = new Size(this.Width + 4, this.Height);
                report.Container = this;
                report.ContainerTopLeft = new Point(0, 0);
                report.Print();
            }
        }
        /// <summary>
        /// 将EditBox的只读属性与EditorValidated事件与EditorTextChange事件绑定
        /// </summary>
        /// <param name="textBox">要绑定的EditBox</param>
        public void BindEditorEvent(TextBox textBox)
        {
            if (textBox.ReadOnly) textBox.TextChanged += new System.EventHandler(EditorValidated);
            else textBox.Validated += new System.EventHandler(EditorValidated);
        }

        public virtual void EditorValidated(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// 编辑框修改为只读后的事件绑定
        /// </summary>
        /// <param name="editBox">要绑定的EditBox</param>
        /// <param name="readOnly">是否改编为只读</param>
        public virtual void ChangeEditorReadOnly(TextBox editBox, bool readOnly)
        {
            if (editBox.ReadOnly == readOnly) return;
            editBox.ReadOnly = readOnly;
            if (readOnly)
            {
                editBox.TextChanged += new System.EventHandler(EditorValidated);
                editBox.Validated-=new System.EventHandler(EditorValidated);
            }
            else
            {
                editBox.TextChanged-= new System.EventHandler(EditorValidated);
                editBox.Validated += new System.EventHandler(EditorValidated);
            }
            SetEditControlBackColor(editBox);
        }
    }//UserControlSBXMBase

	#region 有助于指定按年度申报的表格数据文件夹
    /// <summary>
    /// 表示当前文件夹显示是本期申报的数据还是历史申报的数据
    /// The parts name the same two folders under many names; each name below stands for one of
    /// them, ToSend (本期申报，发件箱：editable) or Sent (已发送：read-only), as its callers use it.
    /// </summary>
    public enum FolderType
    {
        ToSend, Sent,
        // 发件箱（本期申报）
        Basic = ToSend, BasicInfo = ToSend, btnNew = ToSend, BulidingBox = ToSend,
        cfDraft = ToSend, Current = ToSend, CurrentFolder = ToSend, DBB = ToSend, Declare = ToSend,
        DETAIL = ToSend, Draft = ToSend, DummyFolder = ToSend, Dzswj = ToSend, Edited = ToSend,
        Editing = ToSend, Err = ToSend, FFOLDERBASIX = ToSend, FJX = ToSend, FJXFolder = ToSend,
        Folder_New = ToSend, Folder_Normal = ToSend, Folder_Saved = ToSend, h0_Temp = ToSend,
        HD = ToSend, Hd = ToSend, HE_DING_BAO_BIAO = ToSend, HeDuiBack = ToSend,
        Hold = ToSend, Input = ToSend, JSBJ = ToSend, MainFolder = ToSend, none = ToSend,
        Nsr = ToSend, Outbox = ToSend, OutBox = ToSend, RBB = ToSend, Report = ToSend,
        SAVEROOT = ToSend, sb = ToSend, SB = ToSend, Sb = ToSend, Sbtop = ToSend, sendBox = ToSend,
        SENDING = ToSend, snbbsj = ToSend, StoreFolder = ToSend, Temp = ToSend, Todo = ToSend,
        TODO_TYPE = ToSend, todobox = ToSend, ToDraft = ToSend, toSend = ToSend, TOSEND = ToSend,
        ToSendBox = ToSend, ToSendFolder = ToSend, ToSent = ToSend, TOSND = ToSend,
        UNSAVED = ToSend, User = ToSend, UserDataDir = ToSend, WebServer = ToSend, Weizr = ToSend,
        Work = ToSend, WorkFolder = ToSend, Working = ToSend, WriteZENMETOR = ToSend,
        XMRLFolder = ToSend, Xsl = ToSend, ZENMETOR = ToSend, Zenmetor = ToSend,
        ZenmetorFolder = ToSend, 发件箱 = ToSend, 待发送 = ToSend, 本期申报目录 = ToSend, 法人共享库 = ToSend,
        申报草稿目录 = ToSend,
        // 已发送（历史申报）
        Advance = Sent, BackupFolder = Sent, BU_QI = Sent, Confirming = Sent, CwkjbbFolder = Sent,
        FFOLDERASSIST = Sent, Folder_Operating = Sent, Folder_Temp = Sent, History = Sent,
        Inter = Sent, LeftDir = Sent, Local = Sent, Modify = Sent, My = Sent, Normal = Sent,
        NsrCx = Sent, OldFolder = Sent, ReadReceiptFolder = Sent, REPORTED = Sent,
        ReportedFolder = Sent, ReSb = Sent, result = Sent, Root = Sent, send = Sent,
        Sendbox = Sent, SendFolder = Sent, SENT = Sent, sent = Sent, SENT_TYPE = Sent,
        SentBox = Sent, sentBox = Sent, sentbox = Sent, SentFolder = Sent, SENTVIEW = Sent,
        SetFolder = Sent, SolicitDispose = Sent, HGD = Sent, SwUser = Sent, TJBJ = Sent, Undeclared = Sent,
        WB = Sent, YBB = Sent, yjs = Sent, ZQB = Sent, 企业所得税纳税人 = Sent, 历史目录 = Sent, 已发件箱 = Sent,
        已发送 = Sent, 已报 = Sent, 已申报 = Sent, 申报确定目录 = Sent
    }
	#endregion
}//Bravotix.Qyd.Data
namespace Bravotix.Qyd.Data.Print
{
    public enum PrintType { OnePage,GridFlow } //表示当前报表或者按数据页面输出，或者按网格的流动输出

    public enum HorAlignment { Left, Center, Right } 

    public interface ICustomPrintControl
    {
        void Print(Point location, float zoom, BrickGraphics graphics);
    }
}//Bravotix.Qyd.Data.Print
