/*
 * Exception that carries a numeric identifier and a text message as public fields, both set by its
 * constructor.
 */
namespace VelvaTo.Messenger
{
    public class TEException : System.Exception
    {
        public int ExceptionID ;
        public string ErrInformation ;

        public TEException(int exceptionid,string errinformation)
        { ExceptionID = exceptionid; ErrInformation = errinformation; }
    }

}
