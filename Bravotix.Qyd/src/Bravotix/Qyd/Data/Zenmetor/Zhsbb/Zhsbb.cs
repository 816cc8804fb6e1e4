/*
 * Maps the Zhsbb XML return onto ComprehensiveTaxReturn, whose Head and Body are filled by
 * callers. Serial writes it to a GB2312 file and DeSerial reads it back, both through
 * XmlSerializer. Body carries a header, a list of ComprehensiveTaxItem rows under DataRows, and a
 * DataXj block. Unlike Xfs and Yys, this root has no CASign element.
 */
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Zenmetor.Zhsbb
{
    [XmlRoot("Zhsbb")]
    public class ComprehensiveTaxReturn
    {
        public TypeHead Head;
        public TypeBody Body;

        /// <summary>
        /// 序列化类
        /// </summary>
        /// <param name="filename"></param>
        public void Serial(string filename)
        {
            System.IO.TextWriter writer = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(this.GetType());
                // Passing false overwrites any existing file. If serialization fails, the finally
                // block still closes the writer, which leaves partial content behind.
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                System.Xml.Serialization.XmlSerializerNamespaces xns = new System.Xml.Serialization.XmlSerializerNamespaces();
                // The empty namespace mapping suppresses the default xsi and xsd declarations on
                // the root.
                xns.Add("", "");
                ser.Serialize(writer, this, xns);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// 反序列化类
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dataobject"></param>
        public static void DeSerial(string filename, out ComprehensiveTaxReturn dataobject)
        {
            System.IO.FileStream fs = null;
            try
            {

                // The parsed object overwrites this instance on success. A missing file or
                // unreadable XML throws out of the method, so callers never see the empty
                // instance.
                dataobject = new ComprehensiveTaxReturn();
                XmlSerializer ser = new XmlSerializer(typeof(ComprehensiveTaxReturn));
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                dataobject = (ComprehensiveTaxReturn)ser.Deserialize(fs);
            }
            finally
            {
                if (fs != null) fs.Close();
            }

        }
    }

    public class TypeHead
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

    public class TypeDataXj
    {
        /// <summary>
        /// JSJE, JMSE and YZSE share names with row fields, but no code here sums the rows into
        /// them, so keeping them consistent is up to the caller.
        /// </summary>
        public string JSJE;
        public string JMSE;
        public string YZSE;
    }

    public class ComprehensiveTaxItem
    {
        public string XH;
        public string ZSXMDM;
        public string ZSXMMC;
        public string ZSPMDM;
        public string ZSPMMC;
        public string KSSL;
        public string SL;
        public string JSJE;
        public string JMSE;
        public string YZSE;
    }

    public class TypeZhsbbHead
    {
        public string NSRNM;
        public string NSRSBH;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string KHYH;
        public string KHZH;
        public string CWFZR;
    }

    public class TypeBody
    {
        public TypeZhsbbHead DataHead;

        /// <summary>
        /// Each item becomes one Row element inside DataRows, and a null array omits DataRows
        /// entirely.
        /// </summary>
        [XmlArrayItem("Row", IsNullable = false)]
        public ComprehensiveTaxItem[] DataRows;

        public TypeDataXj DataXj;
    }


}
