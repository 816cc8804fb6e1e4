/*
 * Maps a land value-added tax return to a gb2312-encoded XML file with root element Tdzzs and
 * reads it back. Tdzzs holds a header, a body and a CASign block; the body pairs a data head with
 * a DataRows element that holds at most one Row. Serial writes the current object graph straight
 * to a file, while DeSerial hands the file name and type to StaticLib.DeSerialize, so writing and
 * reading go through different code paths.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07.Tdzzs
{
    /// <summary>
    /// 土地增值税--申请表
    /// </summary>
    [XmlRoot("Tdzzs")]
    public class Tdzzs
    {
        public TypeHead Head;
        public TypeBody Body;
        public CASign CASign;

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filename"></param>
        public void Serial(string filename)
        {
            // Declared outside the try so the finally block can reach it; it stays null if the
            // StreamWriter constructor throws, and the null check then skips the close.
            TextWriter writer = null;
            // The file is opened with append set to false, so an existing file is replaced; there
            // is no catch, so a failure to open or serialize reaches the caller after the writer
            // has been closed.
            try
            {
                //创建序列化对象
                XmlSerializer ser = new XmlSerializer(GetType());
			
                //创建一个新文件，该文件包含要序列化对象的XML
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                //设置命名空间
                XmlSerializerNamespaces nss = new XmlSerializerNamespaces();
                // Registering an empty prefix for the empty namespace stops XmlSerializer from
                // adding its default xsi and xsd namespace declarations to the root element.
                nss.Add("", "");

                //序列化本对象
                ser.Serialize(writer, this, nss);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// 反序列化XML文件，生成本类
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="dataobject">反序列化后的类</param>
        public static void DeSerial(string fileName, out Tdzzs dataobject)
        {
            // The as cast yields null rather than throwing when StaticLib.DeSerialize returns null
            // or an object of another type, so callers have to check dataobject.
            dataobject = StaticLib.DeSerialize(fileName, typeof(Tdzzs)) as Tdzzs;
        }
    }

    /// <summary>
    /// 申报表头
    /// </summary>
    public class TypeHead
    {
        /// <summary>
        /// Same twelve header fields, in the same order, as ZenmetorHead, declared again as a type
        /// of this namespace.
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
    /// 土地增值税--预征表一行数据
    /// </summary>
    public class TypeTdzzsLine
    {
        public string XH;                           //行次
        public string ZSPMDM;                       //征收品目代码
        public string SRZE;                         //收入总额
        public string HBSR;                         //转让房地产所取得的计币收入
        public string SWSR;                         //转让房地产所取得的实物收人和其他收入
        public string KCHJ;                         //扣除预征项目合计
        public string SYQSFJE;                      //(取得土地使用权所支付的金额（2012年5月1日起，地方计算此项）)
        public string KFCB;                         //旧房及建筑物的评估价格或按取得土地使用权时支付价格评估作价
        public string CQBC;                         //取得土地使用权时支付的契税
        public string QQGCF;                        //房地产开发成本
        public string JZAZF;                        //归属本房地产项目的装璜修饰费
        public string JCSSF;                        //归属本房地产项目的基础设施费
        public string GGPTF;                        //归属本房地产项目的公共配套设施费
        public string JJFY;                         //与转让房地产有关的经济合同上所载的管理费用
        public string KFFY;                         //与转让房地产有关的经济合同上所载的开发费用
        public string LXZC;                         //与转让房地产有关的经济合同上所载的利息支出
        public string QTKFFY;                       //当地对费用、利息支出的扣除要求
        public string ZRSJ;                         //转让环节缴纳的印花税
        public string YYSE;                         //转让预征增值税得叠现额
        public string CJSE;                         //转让预征增值税城建税
        public string JYFFJ;                        //转让预征增值税教育费附加
        public string CZKC;                         //地方自行增加的抵扣项目（与财行(2008)21号文件无关的抵扣项目）
        public string ZZS;                          //征收品目确定的征收方式
        public string BL;                           //增值率所适用的征收比例
        public string SL;                           //增值率查数值所适用的征收率
        public string SSKCS;                        //速算扣除数
        public string BQYNE;                        //本期应纳额
        public string BQYJE;                        //本期已缴额
        public string YBTSE;                        //本年应补（退）税额
    }

    /// <summary>
    /// 土地增值税--预征表数据
    /// </summary>
    public class TypeTdzzsRows
    {
        /// <summary>
        /// A single field rather than an array, so one return carries one row; the TdzzsFfc body
        /// uses an array instead.
        /// </summary>
        public TypeTdzzsLine Row;

    }

    /// <summary>
    /// 土地增值税--预征表头
    /// </summary>
    public class TypeTdzzsHead
    {
        /// <summary>
        /// No attributes, so each field is written as an element named after it, in declaration
        /// order.
        /// </summary>
        public string NSRNM;
        public string NSRSBH;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string KHYH;
        public string KHZH;
        public string DH;
        public string YZBM;
        public string XMMC;
        public string XMDZ;
        public string YB;
        public string TBR;
    }

    /// <summary>
    /// 土地增值税--预征表Body
    /// </summary>
    public class TypeBody
    {
        public TypeTdzzsHead DataHead;
        public TypeTdzzsRows DataRows;
    }
}
