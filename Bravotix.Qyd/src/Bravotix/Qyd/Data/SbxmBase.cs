using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// SbxmBase 申报项目窗体的基类：the form every declaration part derives from. The catalog row
	/// of an item (ZenmetorSetRow) names the part's assembly and form class; GetSbxmBase creates
	/// it, the account fills NsrEnvironment, NsrBasicInfor and Helper, and the opener hooks the
	/// events, then calls LoadZenmetorData, LoadZenmetorControl and GetLoadError before showing it.
	/// The part saves through TriggerSaveEvent (OnSave), asks for the CA password and signature
	/// through GetCAPassword / GetCASignString, and sends through TrigSendZenmetorEvent.
	/// </summary>
	public partial class SbxmBase : System.Windows.Forms.Form
	{
		#region 颜色
		/// <summary>申报表底色</summary>
		public static readonly Color ZenmetorBackColor = Color.AliceBlue;
		/// <summary>表头标题的前景色</summary>
		public static readonly Color TitleForColor = Color.Navy;
		/// <summary>编辑框获得焦点时的底色</summary>
		public static readonly Color ActiveTextBoxBackColor = Color.LightYellow;
		/// <summary>只读（计算）单元格的底色</summary>
		public static readonly Color InActiveTextBoxBackColor = Color.FromArgb(235, 235, 235);
		#endregion

		/// <summary>
		/// 已提示过的审核项：set by the caller of a batch check; a form adds the key of a warning it
		/// has shown (value: its item code) and skips the warning when the key is already there.
		/// Null when no batch check runs.
		/// </summary>
		public static Hashtable CheckedList;

		#region 运行环境
		public NsrEnvironment NsrEnvironment;
		public NsrBasicInfor NsrBasicInfor;
		/// <summary>本申报项目的ReportHelper（目录中的HelperClassName）</summary>
		public ReportHelper Helper;
		/// <summary>申报表数据对象</summary>
		public object ZenmetorData;
		/// <summary>签名前申报表数据的XML流，签名摘要由它生成</summary>
		public Stream ZenmetorStream;
		/// <summary>目录版本："0"为旧表（SB0_文件），"1"为07版（SB1_文件）</summary>
		public string Version;
		/// <summary>所属期起</summary>
		public DateTime SSQS;
		/// <summary>所属期止</summary>
		public DateTime SSQZ;
		/// <summary>回执文件名（查看已发送的申报表时）；没有回执时为空串（FP001、FP002 的表按空串判断）</summary>
		public string HZWJM = string.Empty;
		/// <summary>已发送申报表的申报序号</summary>
		public string SentSbxmNo;
		/// <summary>上月申报序号与申报失败标志（个人所得税申报生成申报文件时用）</summary>
		public string LastMonthSBXH;
		public bool SBSBFlag;
		/// <summary>用户设定的申报表背景</summary>
		public Color BackGroundColor = Color.Transparent;
		public Image BackGroundImage;
		/// <summary>打开时申报表的签名已验证</summary>
		public bool CASignVerified;
		/// <summary>打开时是否验证签名</summary>
		public bool VerifyCA = true;
		/// <summary>申报表控件已加载数据（加载期间的改动不算用户修改）</summary>
		public bool ZenmetorControlLoaded;
		/// <summary>是否需要把数据加载到控件（只取数据时为false）</summary>
		public bool NeedLoadControl = true;
		/// <summary>存在本期的核定数据（LoadSZPM）</summary>
		public bool ExistHeDing;
		/// <summary>同时保存到这些电子报税帐户号（为空时保存到当前帐户）</summary>
		public ArrayList IDList2Save;
		#endregion

		protected System.Windows.Forms.ImageList imageListToolBar;
		/// <summary>当前的申报表页（LoadReportControl / LoadSubControls加载的最后获得焦点的页）</summary>
		protected UserControlSBXMBase currentReportControl;
		private System.ComponentModel.IContainer components;

		public SbxmBase()
		{
			components = new System.ComponentModel.Container();
			imageListToolBar = new System.Windows.Forms.ImageList(components);
			BackColor = ZenmetorBackColor;
			if (textBoxPress == null)
				Application.AddMessageFilter(textBoxPress = new TextBoxPress());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private static TextBoxPress textBoxPress;

		/// <summary>
		/// 在没有焦点的文本框上按下鼠标：the box takes the focus first, and the press goes on only when
		/// the box kept the focus and the button is still down. Mono's text box focuses itself on a
		/// press, then selects itself once more and takes the mouse: when its Enter showed a message and
		/// sent the focus to the box to fill first, the message came twice, and as the message box had
		/// taken the button's release, every later click went back to the text box and showed it again.
		/// </summary>
		private class TextBoxPress : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				TextBoxBase box = m.Msg == 0x201 ? Control.FromHandle(m.HWnd) as TextBoxBase : null;
				if (box == null || box.Focused || !box.CanFocus)
					return false;
				box.Focus();
				return !box.Focused || Control.MouseButtons == MouseButtons.None;
			}
		}

		#region 创建申报项目
		/// <summary>
		/// 创建申报项目窗体：the catalog row of version and item code names the assembly file
		/// (beside the program, Application.StartupPath) and the form class to create.
		/// </summary>
		public static SbxmBase GetSbxmBase(string version, string sbxmdm)
		{
			ZenmetorSetRow zenmetorSetRow = ZenmetorSetRow.GetZenmetorSetRow(version, sbxmdm);
			if (zenmetorSetRow == null)
				throw new ArgumentException("申报项目[" + sbxmdm + "]不存在", "sbxmdm");
			Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, zenmetorSetRow.ASSEMBLYFILE));
			SbxmBase sbxmBase = (SbxmBase)assembly.CreateInstance(zenmetorSetRow.CLASSNAME);
			sbxmBase.Version = version;
			return sbxmBase;
		}
		#endregion

		#region 事件
		public event EventHandler OnSave;
		public event EventHandler OnSendZenmetor;
		public event GetCAPasswordEventHandler OnGetCAPassword;
		public event GetCASignStringEventHandler OnGetCASignString;

		/// <summary>尚未挂接保存事件（同一窗体再次打开时不重复挂接）</summary>
		public bool SaveEventIsNull
		{
			get { return OnSave == null; }
		}

		/// <summary>申报表已保存：the opener files it in the to-send list (sender is this form)</summary>
		public void TriggerSaveEvent()
		{
			if (OnSave != null)
				OnSave(this, EventArgs.Empty);
		}

		/// <summary>从申报表中直接发送</summary>
		public void TrigSendZenmetorEvent()
		{
			if (OnSendZenmetor != null)
				OnSendZenmetor(this, EventArgs.Empty);
		}

		/// <summary>取得CA口令；null when nobody answers or the user cancels</summary>
		public string GetCAPassword()
		{
			if (OnGetCAPassword == null)
				return null;
			return OnGetCAPassword();
		}

		/// <summary>用帐户的证书对申报表摘要签名</summary>
		public string GetCASignString(string source)
		{
			if (OnGetCASignString == null)
				return null;
			return OnGetCASignString(source);
		}
		#endregion

		#region 派生类重载
		/// <summary>窗体标题中的申报表名称</summary>
		protected virtual string Title
		{
			get { return NsrEnvironment == null ? Text : NsrEnvironment.SBXMMC; }
		}

		/// <summary>窗体提供F12（带征）</summary>
		protected virtual bool ShowF12
		{
			get { return false; }
		}

		/// <summary>申报项目代码</summary>
		public virtual string SBXMDM
		{
			get { return NsrEnvironment == null ? null : NsrEnvironment.SBXMDM; }
		}

		/// <summary>加载申报表数据</summary>
		public virtual void LoadZenmetorData()
		{
		}

		/// <summary>将申报表数据加载到界面控件</summary>
		public virtual void LoadZenmetorControl()
		{
		}

		/// <summary>不能打开申报表的原因；空串表示可以打开</summary>
		public virtual string GetLoadError()
		{
			return string.Empty;
		}

		/// <summary>申报表摘要</summary>
		public virtual SbxmAbstract GetSbxmAbstract()
		{
			return null;
		}

		/// <summary>本申报表的数据文件（签名文件与申报表文件）；null when there are none</summary>
		public virtual string[] GetDataFileList()
		{
			return null;
		}

		/// <summary>删除发件箱中本申报表的数据</summary>
		public virtual bool DeleteToSendSbxm()
		{
			return false;
		}

		/// <summary>签名验证失败时处理本申报表的文件：by default they are deleted from the outbox</summary>
		public virtual void DeleteVerifyFailedFiles()
		{
			DeleteToSendSbxm();
		}

		/// <summary>
		/// 生成申报文件：copies the data files (GetDataFileList) into path, overwriting, and returns
		/// the copies; null when there are none.
		/// </summary>
		public virtual string[] GenerateSbFiles(string path)
		{
			string[] files = GetDataFileList();
			if (files == null || files.Length == 0)
				return null;
			string[] result = new string[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				result[i] = Path.Combine(path, Path.GetFileName(files[i]));
				File.Copy(files[i], result[i], true);
			}
			return result;
		}

		/// <summary>生成申报控制行：one row (this item's code and name) for each file of GenerateSbFiles</summary>
		public virtual SBKZRow[] GenerateSBKZRows(string path)
		{
			string[] files = GenerateSbFiles(path);
			if (files == null)
				return null;
			SBKZRow[] rows = new SBKZRow[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				rows[i] = new SBKZRow();
				rows[i].SBBDM = NsrEnvironment.SBXMDM;
				rows[i].SBBMC = NsrEnvironment.SBXMMC;
				rows[i].FILENAME = Path.GetFileName(files[i]);
			}
			return rows;
		}

		/// <summary>申报成功后生成的文件（path：申报文件目录，sbxh：申报序号）</summary>
		public virtual void GenerateSbFilesAfterSBCG(string path, string sbxh)
		{
		}

		/// <summary>收到申报成功的回执之后（sentflag：已发送）</summary>
		public virtual void AfterReceiveSBCGHZ(bool sentflag, string sbxh)
		{
		}

		/// <summary>审核错误；null or empty when there are none</summary>
		public virtual string[] ErrorCheck()
		{
			return null;
		}

		/// <summary>审核警告；null or empty when there are none</summary>
		public virtual string[] WarningCheck()
		{
			return null;
		}
		#endregion

		#region 公用函数
		protected override void OnLoad(EventArgs e)
		{
			if (NsrEnvironment != null)
				Text = (NsrEnvironment.CurFolder == FolderType.ToSend ? "发件箱" : "已发件") + "\\"
					+ NsrEnvironment.SBNY.ToString("yyyy年M月") + "\\" + Title;
			base.OnLoad(e);
		}

		/// <summary>
		/// 签名文件的查找模式：the CA mark files its pages write (UserControlSBXMBase.CAMarkFileName)
		/// for this declaration, any page.
		/// </summary>
		protected string caFileSearchPattern
		{
			get
			{
				return "CA" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_*_"
					+ NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		/// <summary>申报表文件名：SB版本_纳税人识别号_代码_代码_申报月份.xml</summary>
		public string GetZenmetorFileName(string sbxmdm, string sbny)
		{
			return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + sbxmdm + "_" + sbxmdm + "_" + sbny + ".xml";
		}

		/// <summary>
		/// 读取核定的税种品目：the items of the latest DJ_SZPM file that belong to this form, those
		/// of its tax that its helper accepts for the month (ReportHelper.ValidateSZPM) and that the
		/// form accepts (ValidateSZPM). The first such item gives SSQS and SSQZ, and ExistHeDing
		/// tells whether there is one. Null when there is no such file; showMessage tells the user so.
		/// </summary>
		public DJ_SZPM LoadSZPM(bool showMessage)
		{
			ExistHeDing = false;
			string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
			if (files.Length == 0)
			{
				if (showMessage)
					MessageBox.Show(this, "系统找不到税种项目核定信息文件", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
			Array.Sort(files);
			DJ_SZPM szpm = StaticLib.DeSerialize(files[files.Length - 1], typeof(DJ_SZPM)) as DJ_SZPM;
			if (szpm == null || szpm.SZPM == null)
				return szpm;
			if (Helper != null)
				Helper.DJ_SZPM = szpm;
			ArrayList rows = new ArrayList();
			foreach (DJ_SZPMRow row in szpm.SZPM)
			{
				if (Helper != null ? !Helper.ValidateSZPM(row) : row.ZSXMDM != NsrEnvironment.SBSZDM)
					continue;
				if (!ValidateSZPM(row))
					continue;
				if (rows.Count == 0 && Helper != null)
				{
					SSQS = Helper.SSQS;
					SSQZ = Helper.SSQZ;
				}
				rows.Add(row);
			}
			ExistHeDing = rows.Count > 0;
			DJ_SZPM result = new DJ_SZPM();
			result.TaxpayerId = szpm.TaxpayerId;
			result.SZPM = (DJ_SZPMRow[])rows.ToArray(typeof(DJ_SZPMRow));
			return result;
		}

		/// <summary>本申报表是否填报该税种品目（LoadSZPM）</summary>
		public virtual bool ValidateSZPM(DJ_SZPMRow szpmRow)
		{
			return true;
		}

		public DJ_SZPM LoadSZPM()
		{
			return LoadSZPM(true);
		}

		/// <summary>
		/// 加载一个申报表页：gives the page this form's environment, taxpayer, data and background,
		/// loads its controls and makes it the current page.
		/// </summary>
		protected void LoadReportControl(UserControlSBXMBase control)
		{
			control.ParentSbxmBase = this;
			control.NsrEnvironment = NsrEnvironment;
			control.NsrBasicInfor = NsrBasicInfor;
			control.ZenmetorData = ZenmetorData;
			control.BackGroundColor = BackGroundColor;
			control.ZenmetorControlLoaded = false;
			control.LoadZenmetorControl();
			control.ZenmetorControlLoaded = true;
			control.Enter -= new EventHandler(reportControl_Enter);
			control.Enter += new EventHandler(reportControl_Enter);
			currentReportControl = control;
		}

		/// <summary>加载窗体上的全部申报表页（LoadReportControl each one）</summary>
		protected void LoadSubControls()
		{
			UserControlSBXMBase first = null;
			foreach (UserControlSBXMBase control in FindReportControls(this, new ArrayList()))
			{
				LoadReportControl(control);
				if (first == null)
					first = control;
			}
			if (first != null)
				currentReportControl = first;
		}

		private static ArrayList FindReportControls(Control parent, ArrayList list)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is UserControlSBXMBase)
					list.Add(control);
				else
					FindReportControls(control, list);
			}
			return list;
		}

		private void reportControl_Enter(object sender, EventArgs e)
		{
			currentReportControl = sender as UserControlSBXMBase;
		}

		/// <summary>提交当前申报表页中未完成的编辑</summary>
		public void PostEditor()
		{
			if (currentReportControl != null)
				currentReportControl.PostEditor();
		}

		/// <summary>
		/// 取得以前申报的本申报表：the one filed for a period up to months (default -1) before ssq
		/// (yyyyMM), that is, in a filing month from the month after that period up to ssq's month
		/// (-1: ssq's month only; -3: ssq's month and the two before), the newest month first; read
		/// from the sent folders, the latest when there are several. Null when there is none.
		/// </summary>
		public object GetPreMonthZenmetor(string ssq, Type type, int months)
		{
			if (NsrEnvironment.SentDirectory == null || !Directory.Exists(NsrEnvironment.SentDirectory))
				return null;
			for (int i = 0; i > months; i--)
			{
				DateTime sbny = DateTime.ParseExact(ssq, "yyyyMM", null).AddMonths(i);
				string[] files = Directory.GetFiles(NsrEnvironment.SentDirectory, "SB*_" + NsrEnvironment.SBXMDM + "_" + sbny.ToString("yyyyMM") + ".xml", SearchOption.AllDirectories);
				if (files.Length == 0)
					continue;
				Array.Sort(files);
				return StaticLib.DeSerialize(files[files.Length - 1], type);
			}
			return null;
		}

		public object GetPreMonthZenmetor(string ssq, Type type)
		{
			return GetPreMonthZenmetor(ssq, type, -1);
		}

		/// <summary>
		/// 读取另一申报表（sbxmdm）所属期止在ssqz当月的申报数据：from the outbox first, then the sent
		/// folders (latest first). Null when there is none.
		/// </summary>
		public XmlDocument LoadZenmetorDocumentBySSQZ(string sbxmdm, DateTime ssqz)
		{
			ArrayList files = new ArrayList();
			string pattern = "SB*_" + sbxmdm + "_*.xml";
			if (NsrEnvironment.ToSendDirectory != null && Directory.Exists(NsrEnvironment.ToSendDirectory))
				files.AddRange(Directory.GetFiles(NsrEnvironment.ToSendDirectory, pattern));
			if (NsrEnvironment.SentDirectory != null && Directory.Exists(NsrEnvironment.SentDirectory))
			{
				string[] sent = Directory.GetFiles(NsrEnvironment.SentDirectory, pattern, SearchOption.AllDirectories);
				Array.Sort(sent);
				Array.Reverse(sent);
				files.AddRange(sent);
			}
			foreach (string file in files)
			{
				XmlDocument document = new XmlDocument();
				StreamReader reader = new StreamReader(file, Encoding.Default, true);
				try
				{
					document.Load(reader);
				}
				finally
				{
					reader.Close();
				}
				XmlNode node = document.DocumentElement.SelectSingleNode("Head/SSQZ");
				if (node != null && node.InnerText.StartsWith(ssqz.ToString("yyyyMM")))
					return document;
			}
			return null;
		}
		#endregion

		#region 静态函数
		/// <summary>
		/// 申报表摘要的样式表（签名与验签用）：the embedded Bravotix.Qyd.Data.Zenmetor07.Xsl.&lt;申报项目代码&gt;&lt;表单代码&gt;.xsl
		/// (the names XTCS.RefreshXml reads too), else the one for all forms, Default.xsl.
		/// </summary>
		public static Stream GetXsl(string sbxmdm, string xslKey)
		{
			Assembly assembly = typeof(SbxmBase).Assembly;
			Stream stream = assembly.GetManifestResourceStream("Bravotix.Qyd.Data.Zenmetor07.Xsl." + sbxmdm + xslKey + ".xsl");
			if (stream == null)
				stream = assembly.GetManifestResourceStream("Bravotix.Qyd.Data.Zenmetor07.Xsl.Default.xsl");
			return stream;
		}

		/// <summary>从申报期限表中取得申报期（ReportHelper.GetSBQ）</summary>
		public static DateTime[] GetSBQ(string sbxmdm, DateTime sbny, string type)
		{
			return ReportHelper.GetSBQ(sbxmdm, sbny, type);
		}

		/// <summary>按纳税期限代码取得申报月份的所属期（ReportHelper.GetSSQ）</summary>
		public static DateTime[] GetSSQ(string periodType, DateTime sbny)
		{
			return ReportHelper.GetSSQ(periodType, sbny);
		}

		/// <summary>税种品目在所属期内有效</summary>
		public static bool ValidateSZPMSSQ(DJ_SZPMRow szpmRow, DateTime ssqs, DateTime ssqz)
		{
			return new ReportHelper().ValidateSZPMSSQ(szpmRow, ssqs, ssqz);
		}
		#endregion
	}
}
