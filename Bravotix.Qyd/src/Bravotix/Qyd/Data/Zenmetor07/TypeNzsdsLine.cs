namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// This class is written as Ljsbs inside DataRows. Its sixteen text fields keep this order, and
    /// null ones are dropped from the output.
    /// </summary>
    public class TypeNzsdsLine
        {
        public string XH;	// string
        public string ZSPMDM;	// string
        public string LRZE;	// string
        public string NSTZZJE;	// string
        public string NSTZJSE;	// string
        public string MMYQNDKSE;	// string
        public string YNSSDE1;	// string
        public string SYSL;	// string
        public string YNSSDE2;	// string
        public string JMSDSE;	// string
        public string HJCYQY;	// string
        public string YYJSDSE;	// string
        public string BQYBT;	// string
        public string SNDSJJNQYSDS;	// string
        public string BJYJSDSE;	// string
        public string BNSJYJSDSE;	// string
    }// End Class
}// End Namespace
