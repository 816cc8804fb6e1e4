namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Eleven text fields. SWGLM is third, so its element falls between NSRSBH and JJLX.
    /// </summary>
    public class TypeNzsdsHead
    {
        public string NSRNM;	// string
        public string NSRSBH;	// string
        public string SWGLM;
        public string JJLX;	// string
        public string ZCLX;	// string
        public string DZ;	// string
        public string KHYH;	// string
        public string KHZH;	// string
        public string DH;	// string
        public string TBR;	// string
        public string JBR;	// string
	}// End Class
}// End Namespace
