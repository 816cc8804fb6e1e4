namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Same names and order as NzsdsHead and ZDSYSBHead but without attributes, so it yields
    /// matching element names.
    /// </summary>
    public class TypeHead
        {
        public string NSRSBH;	// string
        public string NSRMC;	// string
        public string SBBDM;	// string
        public string SBBMC;	// string
        public string SBBLX;	// string
        public string SBNY;	// string
        public string SSQS;	// string
        public string SSQZ;	// string
        public string SBRQ;	// string
        public string ZSXMDM;	// string
        public string ZSXMMC;	// string
        public string SE;	// string
    }// End Class
}// End Namespace
