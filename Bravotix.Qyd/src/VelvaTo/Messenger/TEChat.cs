/*
 * A conversation with one peer, whose address is set when the chat is created.
 */
using agsXMPP;

namespace VelvaTo.Messenger
{
    /// <summary>
    /// 与一位客服人员的对话（TEConnection.TEChatOpen 打开）。
    /// </summary>
    public class TEChat : TEChatBase
    {
        public TEChat(Jid peer)
        {
            Peer = peer;
        }
    }
}
