/*
 * Holds a peer address and sends chat-type messages to it through the shared TEConnection
 * instance.
 */
using agsXMPP;
using agsXMPP.protocol.client;

namespace VelvaTo.Messenger
{
    /// <summary>
    /// 与在线客服的一个对话：对方的地址（Peer），经在线客服连接发出消息。
    /// </summary>
    public class TEChatBase
    {
        private Jid peer;

        /// <summary>对方的地址</summary>
        public Jid Peer
        {
            get { return peer; }
            set { peer = value; }
        }

        /// <summary>给对方发一条对话消息</summary>
        public void SendMessage(string text)
        {
            Message message = new Message();
            message.To = peer;
            message.Type = MessageType.chat;
            message.Content = text;
            // Sending goes through the singleton's connection, so a chat can only send after
            // TEConnection.Login has created that connection.
            TEConnection.Instance.Send(message);
        }
    }
}
