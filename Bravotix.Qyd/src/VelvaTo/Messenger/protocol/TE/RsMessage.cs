namespace VelvaTo.Messenger.protocol.TE
{
    /// <summary>
    /// 在线客服的资料消息：不是对话内容，收到时不打开对话窗口。
    /// </summary>
    public class RsMessage : agsXMPP.protocol.client.Message
    {
    }
}
