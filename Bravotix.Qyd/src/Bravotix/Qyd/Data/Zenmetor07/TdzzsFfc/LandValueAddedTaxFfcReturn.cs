/*
 * Maps another land value-added tax return to gb2312 XML and reads it back, using the same root
 * element name, Tdzzs, as the Tdzzs class. Unlike that class, its body holds an array of rows, so
 * one file can carry several Row entries under DataRows. Serial and DeSerial follow the same
 * write-then-close and read-through-StaticLib pattern as there.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07.TdzzsFfc
{
    /// <summary>
    /// Because the root name matches the other Tdzzs return, the root element alone does not show
    /// which of the two classes a file was written from.
    /// </summary>
    [XmlRoot("Tdzzs")]
    public class LandValueAddedTaxFfcReturn
    {
        public TdzzsHead Head;
        public LandValueAddedTaxFfcBody Body;
        public CASign CASign;
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="filename"></param>
        public void Serial(string filename)
        {
            TextWriter writer = null;
            try
            {
                //创建序列化对象
                XmlSerializer ser = new XmlSerializer(GetType());

                //创建一个新文件，该文件包含要序列化对象的XML
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                //设置命名空间
                XmlSerializerNamespaces nss = new XmlSerializerNamespaces();
                // Suppresses the default xsi and xsd declarations, so the root element carries no
                // namespace attributes.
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
        public static void DeSerial(string fileName, out LandValueAddedTaxFfcReturn dataobject)
        {
            // Leaves dataobject null if the deserialized object is null or not a
            // LandValueAddedTaxFfcReturn.
            dataobject = StaticLib.DeSerialize(fileName, typeof(LandValueAddedTaxFfcReturn)) as LandValueAddedTaxFfcReturn;
        }
    }

    /// <summary>
    /// 土地增值税--预征表Body
    /// </summary>
    public class LandValueAddedTaxFfcBody
    {
        /// <summary>
        /// Names the element DataHead explicitly, which is also the default name the field would
        /// get.
        /// </summary>
        [XmlElement("DataHead")]
        public TdzzsBodyDataHead DataHead;

        /// <summary>
        /// Items are written as Row elements inside a DataRows wrapper, for example two rows as
        /// &lt;DataRows&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;/DataRows&gt;;
        /// IsNullable = false means no xsi:nil element is written for an entry.
        /// </summary>
        [XmlArrayItem("Row", typeof (TdzzsBodyDataRows), Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            IsNullable = false)]
        public TdzzsBodyDataRows[] DataRows;
    }

    /// <summary>
    /// 土地增值税--预征表头
    /// </summary>
    public class TdzzsBodyDataHead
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
        public string YZBM;
        public string XMMC;
        public string XMDZ;
        public string YB;
        public string TBR;
    }

    /// <summary>
    /// 土地增值税--预征表一行数据
    /// </summary>
    public class TdzzsBodyDataRows
    {
        public string XH; //行次
        public string ZSPMDM; //征收品目代码
        public string SRZE; //收入总额
        public string ZRTDSR; //转让土地收入
        public string ZRJZWSR; //转让建筑物收入
        public string KCHJ; //扣除项目合计（2+3+4+5+6）
        public string SYQSFJE; //取得土地使用权所支付的金额
        public string FCSZFJE; //房地产开发成本
        public string PGJG; //旧房及建筑物的评估价格
        public string CZCBJ; //土地出让金
        public string ZKL; //折余率
        public string ZRSJ; //转让环节缴纳的印花税
        public string YYSE; //转让预征增值税的叠现额
        public string CJSE; //转让预征增值税城建税
        public string JYFFJ; //转让预征增值税教育费附加
        public string YHS; //转让环节缴纳的印花税
        public string JGPGFY; //房地产评估费用
        public string JYSSF; //与转让房地产有关的交易税费
        public string CZKC; //地方自行增加的抵扣项目
        public string ZZS; //征收品目确定的征收方式
        public string BL; //增值率所适用的征收比例
        public string SL; //增值率查数值所适用的征收率
        public string SSKCS; //速算扣除数
        public string YBTSE; //本年应补（退）税额
    }

    public class TdzzsHead
    {
        /// <summary>
        /// Same twelve header fields as the other return heads, in the same order.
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
}
