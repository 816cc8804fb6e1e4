/*
 * Plain holder of five public string fields with no behaviour.
 */
namespace Bravotix.Qyd.Data.Net
{
    public class ErrorReprot
    {
        public string From;
        public string To;
        public string Subject;
        public string Body;
        public string Attachment;
    }
}
