// Stand-in for agsXMPP (the XMPP client library), as its callers use it
// (005 FormMainFrame and the messenger of 095, VelvaTo.Messenger). See XmppClientConnection.cs.
using System;

namespace agsXMPP
{
	/// <summary>连接事件：无参数（登录成功、连接关闭）。</summary>
	public delegate void ObjectHandler(object sender);

	/// <summary>连接事件：带服务器返回的元素（认证失败时的 failure 元素）。</summary>
	public delegate void XmppElementHandler(object sender, agsXMPP.Xml.Dom.Element e);

	/// <summary>连接事件：带异常（网络错误、协议错误）。</summary>
	public delegate void ErrorHandler(object sender, Exception ex);
}
