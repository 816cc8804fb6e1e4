using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// The field list matches TypeHead and NzsdsHead, so all three heads serialize to the same
    /// element sequence.
    /// </summary>
    public class ZDSYSBHead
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
