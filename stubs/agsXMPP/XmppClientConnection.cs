// Stand-in for agsXMPP (the XMPP client library), as its callers use it
// (005 FormMainFrame and the messenger of 095, VelvaTo.Messenger).
//
// What it does: a client connection over a plain TCP socket (RFC 6120/6121): stream header,
// stream features, SASL PLAIN authentication, stream restart, resource binding, session
// (when the server offers it), presence with show, sending stanzas, receiving <message/>
// stanzas, and the events OnLogin, OnAuthError, OnError, OnSocketError, OnMessage.
// Incoming iq get/set requests are answered with service-unavailable; incoming presence is read
// and dropped.
// What it does not do: no TLS (STARTTLS or direct SSL; a server that requires TLS gives OnError),
// no SASL mechanism but PLAIN, no legacy jabber:iq:auth, no DNS SRV lookup (it connects to
// Server on port 5222), no compression, no roster, no reconnect.
using System;
using System.IO;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;

namespace agsXMPP
{
	/// <summary>
	/// XMPP 客户端连接。Open 在后台线程上连接、认证、绑定资源，事件都在该线程上触发。
	/// </summary>
	public class XmppClientConnection
	{
		const string NsClient = "jabber:client";
		const string NsStream = "http://etherx.jabber.org/streams";
		const string NsSasl = "urn:ietf:params:xml:ns:xmpp-sasl";
		const string NsTls = "urn:ietf:params:xml:ns:xmpp-tls";
		const string NsBind = "urn:ietf:params:xml:ns:xmpp-bind";
		const string NsSession = "urn:ietf:params:xml:ns:xmpp-session";
		const string NsStanzas = "urn:ietf:params:xml:ns:xmpp-stanzas";
		const int Port = 5222;

		/// <summary>XMPP 域名（用户地址 @ 后面的部分）。</summary>
		public string Server;
		public string Username;
		public string Password;
		/// <summary>要绑定的资源；为 null 时由服务器指定。</summary>
		public string Resource;
		public ShowType Show = ShowType.NONE;

		public event ObjectHandler OnLogin;
		public event XmppElementHandler OnAuthError;
		public event ErrorHandler OnError;
		public event ErrorHandler OnSocketError;
		public event MessageHandler OnMessage;

		TcpClient tcpClient;
		NetworkStream stream;
		Thread readThread;
		readonly object writeLock = new object();
		volatile bool closing;
		bool authenticated;
		bool sessionOffered;

		public XmppClientConnection(string server)
		{
			Server = server;
		}

		/// <summary>
		/// 开始连接并登录，立即返回；结果由 OnLogin、OnAuthError、OnError、OnSocketError 告知。
		/// </summary>
		public void Open()
		{
			closing = false;
			authenticated = false;
			sessionOffered = false;
			readThread = new Thread(Run);
			readThread.IsBackground = true;
			readThread.Name = "XMPP " + Server;
			readThread.Start();
		}

		/// <summary>结束流并断开连接。</summary>
		public void Close()
		{
			closing = true;
			try
			{
				Send("</stream:stream>");
			}
			catch(Exception)
			{
			}
			if(readThread != null && readThread != Thread.CurrentThread)
				readThread.Join(2000);
			if(tcpClient != null)
				tcpClient.Close();
		}

		public void Send(Element e)
		{
			Send(e.ToString());
		}

		void Send(string xml)
		{
			byte[] bytes = new UTF8Encoding(false).GetBytes(xml);
			lock(writeLock)
			{
				stream.Write(bytes, 0, bytes.Length);
				stream.Flush();
			}
		}

		/// <summary>按 Show 发送出席状态。</summary>
		public void SendMyPresence()
		{
			Element presence = new Element("presence", NsClient);
			if(Show != ShowType.NONE)
				presence.SetTag("show", Show.ToString());
			Send(presence);
		}

		void Run()
		{
			try
			{
				tcpClient = new TcpClient();
				tcpClient.Connect(Server, Port);
				stream = tcpClient.GetStream();
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.CloseInput = false;
				settings.IgnoreComments = true;
				settings.IgnoreProcessingInstructions = true;
				settings.DtdProcessing = DtdProcessing.Prohibit;
				bool restart = true;
				while(restart)
				{
					restart = false;
					// 每次（包括认证成功后）都重开一个流，用新的 reader 读它。
					Send("<?xml version='1.0'?><stream:stream to='" + SecurityElement.Escape(Server)
						+ "' xmlns='" + NsClient + "' xmlns:stream='" + NsStream + "' version='1.0'>");
					XmlReader reader = XmlReader.Create(stream, settings);
					reader.MoveToContent();
					if(reader.LocalName != "stream" || reader.NamespaceURI != NsStream)
						throw new XmlException("服务器没有返回 XMPP 流：" + reader.Name);
					while(!restart && reader.Read())
					{
						if(reader.NodeType == XmlNodeType.EndElement)
							break;
						if(reader.NodeType == XmlNodeType.Element)
							restart = Handle(Element.Read(reader));
					}
					if(!restart && !closing)
						throw new EndOfStreamException("服务器结束了 XMPP 流");
				}
			}
			catch(Exception ex)
			{
				if(!closing)
				{
					closing = true;
					if(ex is IOException || ex is SocketException || ex is ObjectDisposedException)
						RaiseError(OnSocketError, ex);
					else
						RaiseError(OnError, ex);
				}
			}
			finally
			{
				if(tcpClient != null)
					tcpClient.Close();
			}
		}

		/// <summary>处理收到的一个元素；返回 true 表示要重开流（认证成功）。</summary>
		bool Handle(Element e)
		{
			if(e.Namespace == NsStream && e.TagName == "features")
			{
				if(!authenticated)
				{
					Element tls = e.SelectSingleElement("starttls");
					if(tls != null && tls.Namespace == NsTls && tls.SelectSingleElement("required") != null)
						throw new NotSupportedException("服务器要求 TLS，本连接不支持 TLS");
					Element mechanisms = e.SelectSingleElement("mechanisms");
					bool plain = false;
					if(mechanisms != null && mechanisms.Namespace == NsSasl)
						foreach(Element m in mechanisms.ChildNodes)
							plain |= m.TagName == "mechanism" && m.Value == "PLAIN";
					if(!plain)
						throw new NotSupportedException("服务器不提供 SASL PLAIN 认证");
					Element auth = new Element("auth", NsSasl);
					auth.SetAttribute("mechanism", "PLAIN");
					auth.Value = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + Username + "\0" + Password));
					Send(auth);
				}
				else
				{
					Element session = e.SelectSingleElement("session");
					sessionOffered = session != null && session.Namespace == NsSession
						&& session.SelectSingleElement("optional") == null;
					Element bind = new Element("bind", NsBind);
					if(!string.IsNullOrEmpty(Resource))
						bind.SetTag("resource", Resource);
					Send(Iq("set", "bind_1", bind));
				}
			}
			else if(e.Namespace == NsSasl && e.TagName == "success")
			{
				authenticated = true;
				return true;
			}
			else if(e.Namespace == NsSasl && e.TagName == "failure")
			{
				closing = true;
				if(OnAuthError != null)
					OnAuthError(this, e);
				Send("</stream:stream>");
			}
			else if(e.Namespace == NsStream && e.TagName == "error")
			{
				string condition = e.ChildNodes.Count > 0 ? e.ChildNodes[0].TagName : string.Empty;
				throw new XmlException("XMPP 流错误：" + condition + " " + e.GetTag("text"));
			}
			else if(e is Message)
			{
				if(OnMessage != null)
					OnMessage(this, (Message)e);
			}
			else if(e.TagName == "iq")
				HandleIq(e);
			return false;
		}

		void HandleIq(Element iq)
		{
			string id = iq.GetAttribute("id");
			string type = iq.GetAttribute("type");
			if(id == "bind_1" || id == "session_1")
			{
				if(type != "result")
					throw new XmlException("XMPP " + (id == "bind_1" ? "资源绑定" : "会话") + "失败：" + iq);
				if(id == "bind_1" && sessionOffered)
				{
					Send(Iq("set", "session_1", new Element("session", NsSession)));
					return;
				}
				if(OnLogin != null)
					OnLogin(this);
			}
			else if(type == "get" || type == "set")
			{
				// 不认识的请求按 RFC 6120 回 service-unavailable。
				Element error = new Element("error");
				error.SetAttribute("type", "cancel");
				error.AddChild(new Element("service-unavailable", NsStanzas));
				Element answer = Iq("error", id, error);
				answer.SetAttribute("to", iq.GetAttribute("from"));
				Send(answer);
			}
		}

		static Element Iq(string type, string id, Element child)
		{
			Element iq = new Element("iq", NsClient);
			iq.SetAttribute("type", type);
			iq.SetAttribute("id", id);
			iq.AddChild(child);
			return iq;
		}

		void RaiseError(ErrorHandler handler, Exception ex)
		{
			if(handler != null)
				handler(this, ex);
		}
	}
}
