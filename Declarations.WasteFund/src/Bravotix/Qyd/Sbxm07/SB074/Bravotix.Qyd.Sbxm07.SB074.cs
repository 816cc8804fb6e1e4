/*
 * Plain data holders: Head carries header values, while Body pairs a Zenmetor07 DataHead with an
 * array of Rows records, and no class has behavior or validation.
 */
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB074
{
    /// <summary>
    /// All twelve fields are strings and stay null until assigned, so nothing here parses numbers
    /// or dates.
    /// </summary>
    public class Head
    {
        public string NSRSBH;
        public string NSRMC;
        public string SBBDM;
        public string SBBMC;
        public string SBBLX;
        public string SBNY;
        public string SSQS;
        public string SSQZ;
        public string SBRQ;
        public string ZSXMDM;
        public string ZSXMMC;
        public string SE;
    }

    public class Body
    {
        public Data.Zenmetor07.DataHead DataHead;
        /// <summary>
        /// Stays null until assigned; an empty array holds zero records.
        /// </summary>
        public Rows[] DataZenmetor;
    }

    /// <summary>
    /// One element of Body.DataZenmetor, with all nineteen values kept as unparsed strings.
    /// </summary>
    public class Rows
    {
        public string ZSPMDM;
        public string BQXSSL;
        public string YZXSSL;
        public string CKMZXSSL;
        public string SQWKSL;
        public string BQKCSL;
        public string JKSL;
        public string GNGJSL;
        public string WTJGSHSL;
        public string YZJJCPKDTHSL;
        public string BQYZSL;
        public string JZXQKCSL;
        public string SL;
        public string BQYZJJJE;
        public string BQJZJE;
        public string YYJJE;
        public string SQJZJE;
        public string BQYBJE;
        public string BQJZXQJE;
    }
}
