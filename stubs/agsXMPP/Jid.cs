// Stand-in for agsXMPP (the XMPP client library), as its callers use it
// (005 FormMainFrame and the messenger of 095, VelvaTo.Messenger). See XmppClientConnection.cs.

namespace agsXMPP
{
	/// <summary>
	/// XMPP 地址 user@server/resource。
	/// </summary>
	public class Jid
	{
		public string User;
		public string Server;
		public string Resource;

		public Jid(string jid)
		{
			string s = jid ?? string.Empty;
			int slash = s.IndexOf('/');
			if(slash >= 0)
			{
				Resource = s.Substring(slash + 1);
				s = s.Substring(0, slash);
			}
			int at = s.IndexOf('@');
			if(at >= 0)
			{
				User = s.Substring(0, at);
				s = s.Substring(at + 1);
			}
			Server = s;
		}

		public Jid(string user, string server, string resource)
		{
			User = user;
			Server = server;
			Resource = resource;
		}

		/// <summary>不带资源的地址 user@server。</summary>
		public string Bare
		{
			get { return string.IsNullOrEmpty(User) ? Server : User + "@" + Server; }
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(Resource) ? Bare : Bare + "/" + Resource;
		}
	}
}
