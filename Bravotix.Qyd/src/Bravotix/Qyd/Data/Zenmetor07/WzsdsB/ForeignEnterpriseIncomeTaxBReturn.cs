using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07.WzsdsB
{
    /// <summary>
    /// 外资所得税--申请表
    /// </summary>
    [XmlRoot("WzsdsB")]
    public class ForeignEnterpriseIncomeTaxBReturn
    {
        /// <summary>
        /// There is no CASign field, so unlike the other returns, no CASign element is written or
        /// read for this one.
        /// </summary>
        public TypeHead Head;
        public TypeBody Body;

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filename"></param>
        public void Serial(string filename)
        {
            // It is null until the StreamWriter is created, so finally closes it only if
            // construction succeeded.
            TextWriter writer = null;
            // The file is opened with append set to false, overwriting any existing one, and
            // written in GB2312. Characters outside GB2312 are replaced rather than causing a
            // failure.
            try
            {
                //创建序列化对象
                XmlSerializer ser = new XmlSerializer(GetType());

                //创建一个新文件，该文件包含要序列化对象的XML
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                //设置命名空间
                XmlSerializerNamespaces nss = new XmlSerializerNamespaces();
                // This suppresses the default xsi and xsd namespace declarations on the root
                // element.
                nss.Add("", "");

                //序列化本对象
                ser.Serialize(writer, this, nss);
            }
            finally
            {
                // It runs even when Serialize throws, so the file is closed but may hold partial
                // XML.
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// 反序列化XML文件，生成本类
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="dataobject">反序列化后的类</param>
        public static void DeSerial(string fileName, out ForeignEnterpriseIncomeTaxBReturn dataobject)
        {
            // The as cast yields null when the loaded object is of another type.
            dataobject = StaticLib.DeSerialize(fileName, typeof(ForeignEnterpriseIncomeTaxBReturn)) as ForeignEnterpriseIncomeTaxBReturn;
        }
    }

    /// <summary>
    /// 申报表头
    /// </summary>
    public class TypeHead
    {
        /// <summary>
        /// This TypeHead is distinct from the same-named types in the Tdzzs and Zzs namespaces,
        /// despite having identical fields.
        /// </summary>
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

    /// <summary>
    /// 外资所得税--预征表一行数据
    /// </summary>
    public class TypeWzsdsBLine
    {
        /// <summary>
        /// Field names and their order fix the element names and their order inside Row. All values
        /// are strings and pass through unchecked.
        /// </summary>
        public string ZSPMDM;
        public string ZSPMDM_DF;

        /// <summary>
        /// 营业收入
        /// </summary>
        public string SRZEZZ;

        /// <summary>
        /// 营业收入
        /// </summary>
        public string SRZETZ;

        /// <summary>
        /// 核定利润率
        /// </summary>
        public string HDLRL;

        /// <summary>
        /// 核定应纳税所得额（营业收入*核定利润率）
        /// </summary>
        public string HDYNSSDE;

        /// <summary>
        /// 营业成本
        /// </summary>
        public string ZCZEZZ;

        /// <summary>
        /// 营业成本
        /// </summary>
        public string ZCZETZ;

        /// <summary>
        /// 	收入额
        /// </summary>
        public string SRE;

        /// <summary>
        /// 经费利润率
        /// </summary>
        public string JFLRL;

        /// <summary>
        /// 应纳税所得额
        /// </summary>
        public string YNSSDE;

        /// <summary>
        /// 企业税率
        /// </summary>
        public string QYSL;

        /// <summary>
        /// 应纳企业所得税额
        /// </summary>
        public string YNQYSE;

        /// <summary>
        /// 企业税减征税率
        /// </summary>
        public string QYSJZSL;

        /// <summary>
        /// 实际企业所得税额
        /// </summary>
        public string SJQYSE;

        /// <summary>
        /// 减免企业所得税额
        /// </summary>
        public string JMQYSE;

        /// <summary>
        /// 地方税税率
        /// </summary>
        public string DFSL;

        /// <summary>
        /// 应纳地方税额
        /// </summary>
        public string YNDFSE;

        /// <summary>
        /// 地方税减征税率
        /// </summary>
        public string DFSJZSL;

        /// <summary>
        /// 实际地方税额
        /// </summary>
        public string SJDFSE;

        /// <summary>
        /// 减免地方所得税额
        /// </summary>
        public string JMDFSE;

        /// <summary>
        /// 以前年度多缴纳企业所得税额
        /// </summary>
        public string YJQY;

        /// <summary>
        /// 以前年度多缴纳地方所得税额
        /// </summary>
        public string YJDF;

        /// <summary>
        /// 结转以后年度抵缴企业所得税额
        /// </summary>
        public string LJYJQYSE;

        /// <summary>
        /// 结转以后年度抵缴地方所得税额
        /// </summary>
        public string LJYJDFSE;
    }

    /// <summary>
    /// 外资所得税--预征表数据
    /// </summary>
    public class TypeWzsdsBRows
    {
        /// <summary>
        /// This is a single Row, not an array, so only one line is carried.
        /// </summary>
        public TypeWzsdsBLine Row;

    }

    /// <summary>
    /// 外资所得税--预征表头
    /// </summary>
    public class TypeWzsdsBHead
    {
        public string NSRNM;
        public string NSRSBH;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string KHYH;
        public string KHZH;
        public string DH;
        public string KSHLND;
        public string KSSCJYRQ;
        public string TBR;
        public string DLSBR;
        public string CWFZR;
    }

    /// <summary>
    /// 外资所得税--预征表Body
    /// </summary>
    public class TypeBody
    {
        /// <summary>
        /// DataHead is written before DataRows, following field order.
        /// </summary>
        public TypeWzsdsBHead DataHead;
        public TypeWzsdsBRows DataRows;
    }
}
