/*
 * Shows a start-up splash and runs program start-up on a worker thread. When ShowAsFlash is set,
 * Load starts StartQyd on a new thread. StartQyd may first update the software, then NormalStart
 * loads accounts, picks site info, tests the network, creates accounts and downloads data for a
 * single account. Dialogs are marshalled to the UI thread through Invoke. The outcome is reported
 * through StartMode and ExceptionMessage, and assigning StartMode also sets StartQydEventFinished.
 * A 200 ms timer and Paint animate a loading icon and draw progressMessage, which both
 * SetProgressMessage and labelMessage's TextChanged feed.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Net;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.Util;
using VelvaTo.Messenger;

namespace Bravotix.Qyd.MainFrame
{
	public class FormFlash : FormUpdate
	{
        /// <summary>
        /// It is not added to Controls here. It only relays the texts that the login and download
        /// progress objects write into it, through TextChanged, into progressMessage.
        /// </summary>
        private System.Windows.Forms.Label labelMessage;

        private string progressMessageString;

        public ManualResetEvent StartQydEvent;
        /// <summary>
        /// It is cleared when ShowAsFlash is set to true and set on every StartMode assignment, so
        /// other code can watch it to learn when start-up has settled on a mode.
        /// </summary>
        public bool StartQydEventFinished;

        /// <summary>
        /// GetCAPassword writes it on the UI thread, and the worker thread reads it once the Invoke
        /// that ran GetCAPassword returns.
        /// </summary>
        private bool caFlag;

        private System.ComponentModel.Container components = null;
        private string connectedServerUrl = null;
        private bool haveAccount = false;
        private bool wzxxLoaded = false;

        /// <summary>
        /// Lets the worker thread run a yes/no prompt on the UI thread through Invoke and get its
        /// bool back.
        /// </summary>
        private delegate bool AutoCreateDelegate();
        /// <summary>
        /// Wraps ShowDialog(owner) so the worker thread can show a modal dialog on the UI thread
        /// and read the DialogResult.
        /// </summary>
        private delegate DialogResult ShowDialogDelegate(IWin32Window owner);

		#region 构造函数

		#region FormFlash() 构造函数
		public FormFlash()
		{
			this.InitializeComponent();
            this.Icon = Bravotix.Qyd.Data.Resources.UIResource.SBXMIcon;

            StartQydEvent = new ManualResetEvent(true);

            labelMessage = new Label();
            labelMessage.TextChanged += new System.EventHandler(this.labelMessage_TextChanged);

            // 小人动画
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            // On each 200 ms tick, t_Tick advances the animation frame.
            t.Interval = 200;
            t.Tick += new EventHandler(t_Tick);
            t.Start();
        }
		#endregion

		#region Dispose() 清理任何正在使用的资源
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent() 设计器支持所需的方法 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFlash));
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(500, 300);
			this.Name = "FormFlash";
			this.Text = "网上报税";
			this.TransparencyKey = System.Drawing.Color.Red;
			this.Click += new System.EventHandler(this.FormFlash_Click);
			this.Load += new System.EventHandler(this.FormFlash_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormFlash_Paint);
		}
		#endregion
		#endregion

        /// <summary>
        /// FormFlash_Paint draws this text at (32, 232).
        /// </summary>
        private string progressMessage
        {
            get { return progressMessageString; }
            set { progressMessageString = value; }
        }

		/// <summary>
		/// Routes progress texts from the base form into the same string that Paint draws.
		/// </summary>
		protected override void SetProgressMessage( string message )
		{
			progressMessage = message;
		}

		private void FormFlash_Click(object sender, System.EventArgs e)
		{
			// In flash mode a click is ignored, so the splash stays up while start-up runs.
			// Otherwise any click closes the form.
			if (ShowAsFlash)
				return;
			Close();
		}

        private void linkLabelVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		#region ShowAsFlash 显示型式属性
		public bool ShowAsFlash
		{
			// Flash mode is stored in the same flag as ShowInTaskbar.
			get {return ShowInTaskbar;}
			set
			{
				// Entering flash mode resets the finished flag, so a new start-up can be waited
				// on.
				if (value)
					StartQydEventFinished = false;
				ShowInTaskbar = value;
			}
		}
		#endregion
        
		#region AutoCreate310115
		/// <summary>
		/// Asks, with this form as owner, whether to create accounts for the changed identifier
		/// prefix, and returns true only for Yes. AutoCreate310141 works the same way.
		/// </summary>
		private bool AutoCreate310115()
        {
            return (MessageBox.Show(this,"　　上海市原南汇行政区并入上海市浦东新区后，原属南汇区税务局的纳税人识别" + Environment.NewLine +
                                        "号的前6位由310225改为310115。纳税人识别号变更后，软件中需创建与新识别号对" + Environment.NewLine +
                                        "应的账户。要自动新建账户吗？" + Environment.NewLine +
                                        "　　按[是]软件自动帮用户新建账户；按[否]进入软件后，需由用户手工新建账户。", "提示",
                                        MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) ; 
        }
        #endregion

        #region AutoCreate310141
        private bool AutoCreate310141()
        {
            return (MessageBox.Show(this, "　　您好，您企业属于自贸区税务局所辖单位，原纳税人识别号的前6位由310115改为310141。纳税人识别号变更后，软件中需创建与新识别号对应的账户。要自动新建账户吗？" + Environment.NewLine +
                                        "　　按[是]软件自动帮用户新建账户；按[否]进入软件后，需由用户手工新建账户。", "提示",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }
        #endregion

        #region NormalStart 正常启动
        /// <summary>
        /// Runs on the worker thread and ends by assigning StartMode. It sets Close when a network
        /// retry or a required dialog is declined, Exception on a login or required download
        /// failure, and Normal otherwise.
        /// </summary>
        private void NormalStart()
		{
			progressMessage = "正在读取帐户信息...";
			manager.LoadGroups();
			haveAccount = (manager.DefaultAccount != null);
			// When StartQyd already ran LoadWZXX, this call returns false, so needSave then only
			// covers changes made from here on.
			bool needSave = LoadWZXX();

			// 检测网络
			#region DO
			if (!manager.IsRunOnLocalHost)
			{
			DO:
				try
				{
					// CheckURLList returns the server's date. It is kept in ServerDate and
					// compared later with the account's last download date.
					manager.ServerDate = manager.WZ.CheckURLList( manager.FixedURL, manager.HttpClient );
					serverUrl = manager.WZ.ServerURL;
				}
				catch (WebException e)
				{
					manager.WZ.ResumeURLs();
                    FormNetConnectWarning dlg = new FormNetConnectWarning();
					dlg.ErrorMessage = e.Message;
					dlg.URL = manager.HttpClient.Config.Url;
					dlg.Urgent = e.Message == string.Empty;
					// Retry sets needSave and jumps back to DO to test again, with no limit on
					// attempts. Any other answer saves pending site info and ends start-up with
					// Close.
					if ( (DialogResult)Invoke( new ShowDialogDelegate( dlg.ShowDialog ), this ) == DialogResult.Retry )
					{
						needSave = true;
						goto DO;
					}
					else
					{
						if (needSave)
							manager.Serialize();
						StartMode = QydStartMode.Close;
						return;
					}
				}
			}
			#endregion

			if (needSave)
				manager.Serialize();
			#region 下载网上报税程序
			if (!manager.IsRunOnLocalHost)
				UpdateReport();
			#endregion

			#region 有没有账户
			if (!haveAccount)
			{
				FormNewAccount dlg = new FormNewAccount();
				dlg.ShowInTaskbar = true;
				// The splash is hidden while the new-account dialog is modal. Cancelling that
				// dialog ends start-up with Close. The splash belongs to the UI thread, so it is
				// hidden there, and the dialogs of the start-up are shown there too.
				Invoke(new MethodInvoker(this.Hide));
				// The dialog gets a null owner. Only OK lets start-up go on, with the new account
				// as the default.
				if ( (DialogResult)Invoke( new ShowDialogDelegate( dlg.ShowDialog ), new object[] { null } ) != DialogResult.OK )
					StartMode = QydStartMode.Close;
				else
				{
					manager.DefaultAccount = dlg.NewAccount;
					VelvaTo.Messenger.TEConnection.GetGroupIDs(this);
					StartMode = QydStartMode.Normal;
				}
			}
			else
			{
				VelvaTo.Messenger.TEConnection.GetGroupIDs(this);
				#region 检测纳税人识别号为310225的账户
				// haveAccount is already true in this branch. The prompt appears only when the
				// manager reports such accounts, and accounts are created only on Yes.
				if (haveAccount && manager.Exist310225())
				{
					bool showDialog = false;
                    // On the worker thread InvokeRequired is true, so the message box runs on the
                    // UI thread and its answer comes back boxed through Invoke.
                    if (InvokeRequired)
                        showDialog = (bool)Invoke(new AutoCreateDelegate(AutoCreate310115));
                    else
                        showDialog = AutoCreate310115();

					if(showDialog)
						manager.AutoCreate310115();
				}
                #region 检测纳税人识别号为3101152310141的账户
                if(haveAccount && manager.Exist3101152310141())
                {
                    bool showDialog = false;
                    if (InvokeRequired)
                        showDialog = (bool)Invoke(new AutoCreateDelegate(AutoCreate310141));
                    else
                        showDialog = AutoCreate310141();

                    if (showDialog)
                        manager.AutoCreate310141();
                }
                #endregion

                #endregion
                #region 接收海关进出口税收日报信息
                if (!manager.IsRunOnLocalHost && haveAccount)
				{
					manager.UpdateGroupData();

					#region 只需要接收第一个账户
                    // Downloads are considered only when exactly one account exists. With two or
                    // more accounts, start-up goes straight to Normal.
                    if (manager.AccountCount == 1)
                    {
                        bool needDownloadHz = manager.DefaultAccount.DownloadHzWhenStartup;
                        // Comparing yyyyMMdd strings makes a download due at most once per
                        // calendar day of the server date, whatever the time of day.
                        bool needDownloadHd = manager.DefaultAccount.HdsjDownDate.ToString("yyyyMMdd") != manager.ServerDate.ToString("yyyyMMdd");

                        if (needDownloadHz || needDownloadHd)
                        {
                            // Invoke blocks until the password dialog finishes and caFlag is set.
                            // A false caFlag ends start-up with Close.
                            Invoke(new MethodInvoker(this.GetCAPassword));
                            if (caFlag)
                            {
                                #region 查询会打项目纳税人意见反馈情况
                                // The survey request is fetched before login, but it is only sent
                                // after an HD download that does not stop start-up.
                                FWDCXXFCQQ fwdcxxfcqq = HDReceiveProgress.CheckSurvey(this, manager.DefaultAccount);
                                #endregion

                                #region 登录验证
                                LoginProgress dlgLP = new LoginProgress();
                                dlgLP.ServerURL = manager.WZ.ServerURL;
                                dlgLP.Account = manager.DefaultAccount;
                                dlgLP.LoginReceiveProgressForm = this;
                                // Login progress texts land in labelMessage and reach the splash
                                // through its TextChanged handler.
                                dlgLP.LoginProgressLabel = labelMessage;
                                dlgLP.Start();
                                #endregion

                                if (dlgLP.LoginFlag)
                                {
                                    if (needDownloadHz)
                                    {
                                        #region 接收海关进出口税收日报
                                        HZReceiveProgress dlgHZ = new HZReceiveProgress();
                                        dlgHZ.HZReceiveProgressForm = this;
                                        dlgHZ.HZReceiveProgressLabel = labelMessage;
                                        dlgHZ.Account = manager.DefaultAccount;
                                        dlgHZ.Start();
                                        #endregion
                                    }
                                    if (needDownloadHd)
                                    {
                                        #region 接收好多数据
                                        HDReceiveProgress dlgHD = new HDReceiveProgress();
                                        dlgHD.HDReceiveProgressForm = this;
                                        dlgHD.HDReceiveProgressLabel = labelMessage;
                                        dlgHD.Account = manager.DefaultAccount;
                                        // DownHDFlag tells whether the download worked. The
                                        // download is due per day, but a failure is judged per
                                        // month. So a failure stops start-up only when
                                        // HdsjDownDate is in a different month from ServerDate. If
                                        // HdsjDownDate is earlier in the same month, start-up goes
                                        // on.
                                        dlgHD.Start();

                                        // 接收失败且本月尚未接收过好多数据时，无法继续启动
                                        if (!dlgHD.DownHDFlag && manager.DefaultAccount.HdsjDownDate.ToString("yyyyMM") != manager.ServerDate.ToString("yyyyMM"))
                                        {
                                            this.ExceptionMessage = dlgHD.HdReceiveProgressMessage;
                                            StartMode = QydStartMode.Exception;
                                            return;
                                        }

                                        #region 会打项目纳税人意见反馈
                                        if (!(fwdcxxfcqq == null))
                                        {
                                            FWDCXXFCQQXY surveyResult = manager.HttpClient.Survey(fwdcxxfcqq);
                                            if (surveyResult.JSCGBZ == "0")
                                                HDReceiveProgress.SaveSurvey(manager.DefaultAccount, fwdcxxfcqq);
                                        }
                                        #endregion
                                        #endregion
                                    }

                                    // Saves the account's config file after a successful login,
                                    // whether or not any download ran.
                                    manager.DefaultAccount.SerializeConfigFile();
                                }
                                else
                                {
                                    this.ExceptionMessage = dlgLP.LoginProgressMessage;
                                    StartMode = QydStartMode.Exception;
                                    return;
                                }
                            }
                            else
                            {
                                StartMode = QydStartMode.Close;
                                return;
                            }
                        }
                    }
					#endregion
				}
				#endregion
				// Reached only when no earlier step returned.
				StartMode = QydStartMode.Normal;
			}
			#endregion
		}

        private void GetCAPassword()
        {
            caFlag = FormAccountPassword.ValidateCAPassword(manager.DefaultAccount, this,true);
        }

		#endregion

        #region manager 获取“经理”对象
        private Manager.Manager manager
        {
            // Each access calls GetManagerInstance, and this form caches nothing.
            get { return Manager.Manager.GetManagerInstance(); }
        }
        #endregion

		#region LoadWZXX 保证到底有没有WZXX
		/// <summary>
		/// Does its work once per form, and any later call returns false at once. Otherwise it
		/// fills manager.WZ and FixedURL from saved data: the first group in proxy mode, else the
		/// default account. If WZ is still null it falls back to the first built-in entry. The
		/// result tells the caller whether the manager must be serialized.
		/// </summary>
		private bool LoadWZXX()
		{
			if (wzxxLoaded)
				return false;
			wzxxLoaded = true;
			bool needSave = false;
			// 已保存过网站信息的，直接取出使用
			if (manager.WZ == null && haveAccount)
                if (manager.RunAsProxy && manager.FirstGroup.WZ != null)
                {
                    manager.WZ = manager.FirstGroup.WZ;
                    manager.FixedURL = manager.FirstGroup.FixedURL;
                    needSave = true;
                }
                else if ((!manager.RunAsProxy) && (manager.DefaultAccount.WZ != null))
                {
                    manager.WZ = manager.DefaultAccount.WZ;
                    manager.FixedURL = manager.DefaultAccount.FixedURL;
                    needSave = true;
                }
			// 如果没指定过网站,那选择默认网站
			if (manager.WZ == null)
			{
				// The default site is entry 0 of WZH with its WZMC cleared. needSave makes this
				// choice get stored.
				manager.WZ = Data.WZXX.WZXX.GetWZXX().WZH[0];
				manager.WZ.WZMC = string.Empty;
				needSave = true;
			}
			return needSave;
		}
		#endregion

		/// <summary>
		/// The thread entry point, started from FormFlash_Load.
		/// </summary>
		private void StartQyd()
		{
			try
			{
				// The update step is skipped when no update is needed or when running on the local
				// host.
				if (!NeedUpdateSoftware || manager.IsRunOnLocalHost)
					NormalStart();
				else
				{
					progressMessage = "正在检测网络...";
					// Account existence comes from HaveAccount() here. NormalStart recomputes it
					// from DefaultAccount after loading groups.
					haveAccount = manager.HaveAccount();
					bool needSave = LoadWZXX();

					// 更新程序
				DO:
					try
					{
						// Same retry loop as in NormalStart, but the returned date is dropped.
						// NormalStart checks again and stores the date.
						manager.WZ.CheckURLList( manager.FixedURL, manager.HttpClient );
						serverUrl = manager.WZ.ServerURL;
					}
					catch (WebException e)
					{
						manager.WZ.ResumeURLs();
                        FormNetConnectWarning dlg = new FormNetConnectWarning();
						dlg.ErrorMessage = e.Message;
						dlg.URL = manager.HttpClient.Config.Url;
						dlg.Urgent = e.Message == string.Empty;
						if ( (DialogResult)Invoke( new ShowDialogDelegate( dlg.ShowDialog ), this ) == DialogResult.Retry )
						{
							needSave = true;
							goto DO;
						}
						else
						{
							if (needSave)
								manager.Serialize();
							StartMode = QydStartMode.Close;
							return;
						}
					}

					if (needSave)
						manager.Serialize();

					UpdateSoftware();
					// After UpdateSoftware, RestartQyd decides between Restart and going on with
					// NormalStart.
					if (RestartQyd)
						StartMode = QydStartMode.Restart;
					else
						NormalStart();
				}
			}
			catch(WebException e)
			{
                // Any WebException that escapes start-up, including one from NormalStart, is
                // logged in full and shown with a network-error prefix.
                StaticLib.WriteLog(e.ToString());
                ExceptionMessage = "网络错误，请稍后重试！\r\n错误信息：" + e.Message;
                StartMode = QydStartMode.Exception;
            }
            catch (Exception e)
            {
                // Other exceptions are logged, and their message is passed on unchanged with
                // Exception mode.
                StaticLib.WriteLog(e.ToString());
                ExceptionMessage = e.Message;
                StartMode = QydStartMode.Exception;
            }
		}
        /// <summary>
        /// Text for the caller to show when StartMode is Exception.
        /// </summary>
        public string ExceptionMessage;

		#region FormFlash_Load 加载的时候开始执行网上报税程序
		private void FormFlash_Load(object sender, System.EventArgs e)
		{
			// Only flash mode starts the start-up thread, and manager.WorkingForm is set to this
			// form before it starts.
			if (ShowAsFlash)
			{
				manager.WorkingForm = this;
				ThreadStart starter = new ThreadStart (this.StartQyd);
				Thread m_Thread = new Thread(starter);
				m_Thread.Start();
			}
		}
		#endregion

		#region StartMode 启动方式属性
        private QydStartMode startMode;
		public QydStartMode StartMode
		{
			get {return startMode;}
			set
			{
                startMode = value;
				// Every assignment, even one that repeats the same mode, marks start-up as
				// finished.
				StartQydEventFinished = true;
			}
        }
        #endregion

		#region FormFlash_Paint 绘制界面
		private void FormFlash_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Brush redBrush = new SolidBrush(Color.Black );
            Brush blackBrush = new SolidBrush(Color.Navy );
			e.Graphics.DrawString( "上海市国家税务局 上海市地方税务局 版权所有(C)2002-2014年", 
				this.Font, 
				redBrush, 
				136, 272 );
			e.Graphics.DrawString( 
				progressMessage, 
				this.Font, 
				blackBrush, 
				32, 232 );
			// Draws frame index of FrameUtility.loadings into the 20×20 box at (12, 224), the same
			// box that t_Tick invalidates.
			e.Graphics.DrawImage(FrameUtility.loadings[index], 12, 224, 20, 20);
			redBrush.Dispose();
			blackBrush.Dispose();
        }
        #endregion

        private void labelMessage_TextChanged(object sender, EventArgs e)
        {
            progressMessage = labelMessage.Text;
        }

        private int index = 0;
        /// <summary>
        /// index runs 0, 1, …, 11 and then wraps to 0. That gives 12 frames at 200 ms each, a 2.4 s
        /// loop. Only the icon box is invalidated.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            if (index == 11)
                index = 0;
            else
                index++;
            this.Invalidate(new Rectangle(12, 224, 20, 20));
        }
    }
}
