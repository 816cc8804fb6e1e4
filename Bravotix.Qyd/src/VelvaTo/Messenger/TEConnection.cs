/*
 * A process-wide XMPP connection for online support, reached through the lazily created Instance.
 * GetGroupIDs must run first. It fixes RequestAccount and fills GroupID on a background thread,
 * and Login then uses RequestAccount's identifiers and the host part of Manager.TEServer. Events
 * from the underlying client are raised again for subscribers, with this object as sender. A
 * successful login installs SendToGroup as StaticLib's message sender, and a socket or general
 * error removes it. Chats are cached by bare address, so repeated opens share one object.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using Message = agsXMPP.protocol.client.Message;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace VelvaTo.Messenger
{
    /// <summary>
    /// 在线客服（TE）：只在单用户方式下使用。启动时 GetGroupIDs 在后台线程上向消息服务
    /// （Manager.TEServer 的 Web 服务 TEInformationService）查询帐户所属税务机关的客服组（GroupID）；
    /// 没有设置 TEServer、没有帐户或查不到客服组时，在线客服不启动。
    /// Login 以帐户登录 TEServer 主机上的 XMPP 服务（用户名为纳税人识别号，口令为电子报税帐户号），
    /// 登录后错误提示框的“联系在线客服”把内容发给客服组（StaticLib.Instance.TEMessageSender）。
    /// </summary>
    public class TEConnection
    {
        private const string Resource = "Qyd";

        private static TEConnection instance;
        private static readonly object instanceLock = new object();
        private static Thread downloadThread;

        /// <summary>申请在线客服的帐户（GetGroupIDs 时的缺省帐户）</summary>
        public static Account RequestAccount;
        /// <summary>客服组；为空时没有在线客服</summary>
        public static string GroupID;
        /// <summary>客服组的查询已经结束（不论有没有结果）</summary>
        public static bool GetGroupIDServiceFinished;

        private XmppClientConnection xmpp;
        /// <summary>
        /// Maps a bare address to its chat; access is locked inside TEChatOpen.
        /// </summary>
        private readonly Hashtable chats = new Hashtable();

        public event ObjectHandler OnLogin;
        public event XmppElementHandler OnAuthError;
        public event ErrorHandler OnSocketError;
        public event MessageHandler OnMessage;

        public static TEConnection Instance
        {
            get
            {
                // The lock makes the lazy creation happen only once, even when several threads ask
                // at the same time.
                lock(instanceLock)
                {
                    if(instance == null)
                        instance = new TEConnection();
                    return instance;
                }
            }
        }

        /// <summary>
        /// 在后台线程上查询缺省帐户的客服组；查询结束时 GetGroupIDServiceFinished 为 true。
        /// </summary>
        public static void GetGroupIDs(IWin32Window owner)
        {
            // Any earlier lookup is stopped first, so it is not left running beside the new one.
            CloseDownloadThread();
            Manager manager = Manager.GetManagerInstance();
            RequestAccount = manager.DefaultAccount;
            GroupID = null;
            GetGroupIDServiceFinished = false;
            // Without a default account, or with a blank TEServer, the lookup ends at once and
            // GroupID stays null, which means no online support.
            if(RequestAccount == null || manager.TEServer == null || manager.TEServer.Trim().Length == 0)
            {
                GetGroupIDServiceFinished = true;
                return;
            }
            // The account is copied into a local, so the thread keeps using this account even if a
            // later call replaces RequestAccount.
            Account account = RequestAccount;
            downloadThread = new Thread(delegate()
            {
                try
                {
                    string id = new TEInformationService().GetTreeByType(account.SWJGDM, account.Nsrsbm);
                    // The returned ID is trimmed, and a null result stays null.
                    GroupID = id == null ? null : id.Trim();
                }
                catch(ThreadAbortException)
                {
                }
                catch(Exception ex)
                {
                    StaticLib.WriteLog("在线客服：" + ex.Message);
                }
                finally
                {
                    // The finally block sets the flag on success, failure or abort, so a caller
                    // waiting on it sees the lookup end in every case.
                    GetGroupIDServiceFinished = true;
                }
            });
            // As a background thread, the lookup does not keep the process alive at exit.
            downloadThread.IsBackground = true;
            downloadThread.Name = "TE GroupID";
            downloadThread.Start();
        }

        /// <summary>结束还在进行的客服组查询</summary>
        public static void CloseDownloadThread()
        {
            // The field is cleared before aborting, so a second call finds nothing left to stop.
            Thread thread = downloadThread;
            downloadThread = null;
            if(thread != null && thread.IsAlive)
            {
                thread.Abort();
                // The flag is set here as well, so it is already true when this method returns,
                // without waiting for the aborted thread.
                GetGroupIDServiceFinished = true;
            }
        }

        private string Host
        {
            // Only the host name of the TEServer URI is used; the scheme, port and path are
            // dropped.
            get { return new Uri(Manager.GetManagerInstance().TEServer).Host; }
        }

        /// <summary>开始登录（立即返回）；结果由 OnLogin、OnAuthError 或 OnSocketError 告知</summary>
        public void Login()
        {
            if(xmpp != null)
                xmpp.Close();
            xmpp = new XmppClientConnection(Host);
            xmpp.Username = RequestAccount.Nsrsbm;
            xmpp.Password = RequestAccount.Dzbszhh;
            xmpp.Resource = Resource;
            xmpp.OnLogin += new agsXMPP.ObjectHandler(xmpp_OnLogin);
            xmpp.OnAuthError += new agsXMPP.XmppElementHandler(xmpp_OnAuthError);
            xmpp.OnSocketError += new ErrorHandler(xmpp_OnSocketError);
            // OnError goes to the same handler as socket errors, so any error clears the group
            // sender and is reported through OnSocketError.
            xmpp.OnError += new ErrorHandler(xmpp_OnSocketError);
            xmpp.OnMessage += new MessageHandler(xmpp_OnMessage);
            xmpp.Open();
        }

        /// <summary>发送出席状态（如 ShowType.chat：可以对话）</summary>
        public void SetStatus(ShowType show)
        {
            // Login must have created the connection; the presence is then sent with the new show
            // value.
            xmpp.Show = show;
            xmpp.SendMyPresence();
        }

        /// <summary>打开与 peer 的对话；同一地址得到同一个对话</summary>
        public TEChat TEChatOpen(Jid peer)
        {
            lock(chats)
            {
                // The lookup uses the bare address, so two addresses that differ only in resource
                // return the same chat. That chat's Peer keeps the first full address it was
                // opened with.
                TEChat chat = chats[peer.Bare] as TEChat;
                if(chat == null)
                {
                    chat = new TEChat(peer);
                    chats[peer.Bare] = chat;
                }
                return chat;
            }
        }

        public void Send(agsXMPP.Xml.Dom.Element element)
        {
            xmpp.Send(element);
        }

        /// <summary>把文字发给客服组</summary>
        private void SendToGroup(string text)
        {
            // The group address uses GroupID as its user part and the TE host as its domain, with
            // no resource.
            TEChatOpen(new Jid(GroupID, Host, null)).SendMessage(text);
        }

        private void xmpp_OnLogin(object sender)
        {
            // The sender is set only here and cleared only on errors, so StaticLib has a sender
            // only after a successful login that no error has followed.
            StaticLib.Instance.TEMessageSender = new Action<string>(SendToGroup);
            if(OnLogin != null)
                OnLogin(this);
        }

        private void xmpp_OnAuthError(object sender, agsXMPP.Xml.Dom.Element e)
        {
            if(OnAuthError != null)
                OnAuthError(this, e);
        }

        private void xmpp_OnSocketError(object sender, Exception ex)
        {
            StaticLib.Instance.TEMessageSender = null;
            if(OnSocketError != null)
                OnSocketError(this, ex);
        }

        private void xmpp_OnMessage(object sender, Message msg)
        {
            if(OnMessage != null)
                OnMessage(this, msg);
        }
    }
}
