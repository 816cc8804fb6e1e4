// Stand-in for agsXMPP (the XMPP client library), as its callers use it
// (005 FormMainFrame and the messenger of 095, VelvaTo.Messenger). See XmppClientConnection.cs.

namespace agsXMPP.protocol.client
{
	/// <summary>
	/// 出席状态的 show 值；NONE 表示不发 show（在线）。
	/// </summary>
	public enum ShowType
	{
		NONE = -1,
		away,
		chat,
		dnd,
		xa
	}
}
