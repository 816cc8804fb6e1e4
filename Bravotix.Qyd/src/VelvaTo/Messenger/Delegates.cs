namespace VelvaTo.Messenger
{
    /// <summary>在线客服连接的事件：登录成功。</summary>
    public delegate void ObjectHandler(object sender);

    /// <summary>在线客服连接的事件：认证失败，带服务器返回的元素。</summary>
    public delegate void XmppElementHandler(object sender, agsXMPP.Xml.Dom.Element e);
}
