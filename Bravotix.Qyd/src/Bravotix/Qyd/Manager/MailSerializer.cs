/*
 * Builds the file name for a mail package and copies its attachment text into an existing mail
 * XML. The package's HZLX type code picks a four-letter name part, and HZHM plus the account ID
 * complete the name. Only packages of type 2 or 7 carry an attachment into the file.
 */
namespace Bravotix.Qyd.Manager {
    using System.Xml;
    using System.IO;

    /// <summary>
    /// 邮件序列器。
    /// </summary>
    public class MailSerializer
    {
        /// <summary>
        /// Both fields are set once by the constructor and only read afterwards.
        /// </summary>
        Bravotix.Qyd.Data.Net.HZSJB mailPackage;
        string accountID;

        public MailSerializer(string dzbszhh, Bravotix.Qyd.Data.Net.HZSJB hzsjb) 
        {
            this.accountID = dzbszhh;
            this.mailPackage = hzsjb;
        }

        /// <summary>
        /// 获取该邮件的文件名。
        /// </summary>
        /// <returns></returns>
        public string GetNewHZFileName()
        {
            string fwdm= string.Empty;
            // Types "2" and "7" share TZHZ; any other value, including null, falls to QTHZ.
            switch(mailPackage.HZLX)
            {
                case "0":
                    fwdm = "SBHZ"; break;
                case "1":
                    fwdm = "KKHZ"; break;
                case "2":
                case "7":
                    fwdm = "TZHZ"; break;
                case "3":
                    fwdm = "YCHZ"; break;
                case "4":
                    fwdm = "CXHZ"; break;
                default:
                    fwdm = "QTHZ"; break;
            }
            // For accountID "A1", HZLX "1" and HZHM "0005" this gives "A1_KKHZ_0005.xml".
            return accountID+"_"+fwdm+"_"+mailPackage.HZHM+".xml";
        }

        /// <summary>
        /// 对邮件附报表进行清洗并拷贝到邮件。
        /// </summary>
        /// <param name="mailFileName">邮件的完整路径。</param>
        public void CopyAttach2Mail(string mailFileName)
        {
            // Returns quietly unless FJNR has text and the type is one of the two mapped to TZHZ.
            if(this.mailPackage.FJNR == null || this.mailPackage.FJNR.Length == 0
                || (this.mailPackage.HZLX != "2" && this.mailPackage.HZLX != "7"))
                return;

            // A missing mail file is not an error; nothing is written.
            if(!File.Exists(mailFileName)) 
                return;
            XmlDocument xmlDoc = new XmlDocument();
            StreamReader sr = new StreamReader(mailFileName, System.Text.Encoding.Default);
            try
            {
                xmlDoc.Load(sr);
            }
            finally
            {
                sr.Close();
            }

            // FJ is looked up only as a direct child of the root and appended there when absent;
            // any existing content is replaced entirely.
            XmlNode fjNode = ((XmlNode)xmlDoc.DocumentElement).SelectSingleNode("FJ");
            if(fjNode == null)
            {
                fjNode = xmlDoc.CreateElement("FJ");
                ((XmlNode)xmlDoc.DocumentElement).AppendChild(fjNode);
            }
            fjNode.InnerText = this.mailPackage.FJNR;

            // The file is overwritten in the system default encoding, the same one used to read
            // it.
            StreamWriter sw = new StreamWriter(mailFileName, false, System.Text.Encoding.Default);
            try
            {
                xmlDoc.Save(sw);
            }
            finally
            {
                sw.Close();
            }
        }
    }
}
