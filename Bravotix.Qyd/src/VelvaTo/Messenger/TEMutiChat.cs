/*
 * Chat subclass whose PeerPortrait yields a null portrait, whatever teno is passed.
 */
namespace VelvaTo.Messenger
{
    public class TEMutiChat : TEChatBase 
    {
        public void PeerPortrait(string teno,out byte[] portrait)
        {
            portrait = null;
        }
    }
}
