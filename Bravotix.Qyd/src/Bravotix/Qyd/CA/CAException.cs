using System;

namespace Bravotix.Qyd.CA
{
    /// <summary>
    /// A CA operation that failed: ErrorCode is one of CAAPI's codes (0x8204xxxx), ElinkMessage the
    /// text to log and show. Callers show "05" plus the last three hex digits of the code.
    /// </summary>
    public class CAException : Exception
    {
        private uint errorCode;
        private string elinkMessage;

        public CAException(uint errorCode)
            : this(errorCode, null)
        {
        }

        public CAException(uint errorCode, string detail)
            : base(CAAPI.GetErrorMessage(errorCode) + (detail == null || detail.Length == 0 ? "" : "：" + detail))
        {
            this.errorCode = errorCode;
            this.elinkMessage = Message;
        }

        public uint ErrorCode
        {
            get { return errorCode; }
        }

        public string ElinkMessage
        {
            get { return elinkMessage; }
        }
    }
}
