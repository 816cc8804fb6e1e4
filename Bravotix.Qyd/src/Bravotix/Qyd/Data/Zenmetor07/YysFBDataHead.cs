namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Same four fields as AttachmentHead. Every attachment sheet here uses it as DataHead.
    /// </summary>
    public class YysFBDataHead
    {
        public string FBDM;	// string
        public string SKSSQ;	// string
        public string TBRQ;	// string
        public string NSRMC;	// string
	}// End Class
}// End Namespace
