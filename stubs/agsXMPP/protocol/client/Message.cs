// Stand-in for agsXMPP (the XMPP client library), as its callers use it
// (005 FormMainFrame and the messenger of 095, VelvaTo.Messenger). See XmppClientConnection.cs.
using System;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.client
{
	/// <summary>收到消息的事件。</summary>
	public delegate void MessageHandler(object sender, Message msg);

	/// <summary>message 节的 type 值。</summary>
	public enum MessageType
	{
		normal,
		error,
		chat,
		groupchat,
		headline
	}

	/// <summary>
	/// message 节（jabber:client）。Content 是它的 body 文本。
	/// </summary>
	public class Message : Element
	{
		public Message() : base("message", "jabber:client")
		{
		}

		public Jid From
		{
			get { string s = GetAttribute("from"); return s == null ? null : new Jid(s); }
			set { SetAttribute("from", value == null ? null : value.ToString()); }
		}

		public Jid To
		{
			get { string s = GetAttribute("to"); return s == null ? null : new Jid(s); }
			set { SetAttribute("to", value == null ? null : value.ToString()); }
		}

		/// <summary>没有 type 属性时为 normal。</summary>
		public MessageType Type
		{
			get
			{
				MessageType t;
				return Enum.TryParse(GetAttribute("type"), out t) ? t : MessageType.normal;
			}
			set { SetAttribute("type", value.ToString()); }
		}

		public string Content
		{
			get { return GetTag("body"); }
			set { SetTag("body", value); }
		}
	}
}
