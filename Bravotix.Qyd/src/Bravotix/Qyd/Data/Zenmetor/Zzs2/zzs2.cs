using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Bravotix.Qyd.Data.Zenmetor.Zzs2
{
    /// <summary>
    /// Zzs2的根类
    /// </summary>
    #region Zzs2bb
    [XmlRoot("Zzs2")]
    public class SmallScaleVatReturn
    {
        /// <summary>
        /// The root element is Zzs2, with Head, FJ and Body written in that order.
        /// </summary>
        public TypeHead Head;
        public TypeFj FJ;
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
                // Passing append false overwrites an existing file. Writing through a GB2312
                // StreamWriter also puts that encoding name in the XML declaration.
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                System.Xml.Serialization.XmlSerializerNamespaces xns = new System.Xml.Serialization.XmlSerializerNamespaces();
                // The empty-prefix mapping stops the default xsi and xsd declarations from being
                // written on the root.
                xns.Add("", "");
                ser.Serialize(writer, this, xns);
            }
            finally
            {
                // The finally block closes the file even when serialization throws.
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// 反序列化类
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dataobject"></param>
        public static void DeSerial(string filename, out SmallScaleVatReturn dataobject)
        {
            System.IO.FileStream fs = null;
            try
            {

                dataobject = new SmallScaleVatReturn();
                XmlSerializer ser = new XmlSerializer(typeof(SmallScaleVatReturn));
                // FileMode.Open throws for a missing file. The decoding comes from the XML
                // declaration, so files written by Serial load back.
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                // Deserialize throws when the root element is not Zzs2 or the XML is malformed.
                // The exception leaves this method, so callers get no object.
                dataobject = (SmallScaleVatReturn)ser.Deserialize(fs);
            }
            finally
            {
                if (fs != null) fs.Close();
            }

        }
    }
    #endregion

    /// <summary>
    /// 增值税纳税申报表主表表头内容类，在该数据结构中，字段的含义如下：
    /// </summary>
    #region 增值税纳税申报表主表表头内容类
    public class TypeHead
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;

        /// <summary>
        /// 申报表代码
        /// </summary>
        public string SBBDM;

        /// <summary>
        /// 申报表名称
        /// </summary>
        public string SBBMC;

        /// <summary>
        /// 申报表类型
        /// </summary>
        public string SBBLX;

        /// <summary>
        /// 申报年月
        /// </summary>
        public string SBNY;

        /// <summary>
        /// 税款所属起始时间
        /// </summary>
        public string SSQS;

        /// <summary>
        /// 税款所属终止时间
        /// </summary>
        public string SSQZ;

        /// <summary>
        /// 申报日期
        /// </summary>
        public string SBRQ;

        /// <summary>
        /// 征收项目代码
        /// </summary>
        public string ZSXMDM;

        /// <summary>
        /// 征收项目名称
        /// </summary>
        public string ZSXMMC;

        /// <summary>
        /// 税额
        /// </summary>
        public string SE;
    }
    #endregion

    /// <summary>
    /// 执行附表报送内容的类，在该数据结构中，字段的含义如下：
    /// 一般申报不报送的不用录入内容
    /// </summary>
    #region 附表报送内容
    public class TypeFbCpy
    {
        /// <summary>
        /// 附表名称
        /// </summary>
        public string FBMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 记录数
        /// </summary>
        public string JLS;

        /// <summary>
        /// 表格路径
        /// </summary>
        public string PATH;
    }
    #endregion

    /// <summary>
    /// 增值税小规模纳税人销售额小计的类，在该数据结构中，字段的含义如下：
    /// </summary>
    #region 增值税小规模纳税人销售额的类
    public class TypeZzs2Xj
    {
        /// <summary>
        /// 销售额小计
        /// </summary>
        public string XSE;

        /// <summary>
        /// 本期应纳税额
        /// </summary>
        public string BQYNSE;

        /// <summary>
        /// SQLJQSE and BQYQQSE appear with the same names at the end of each TypeZzs2Zspm row.
        /// Nothing here sums the rows into this element.
        /// </summary>
        public string SQLJQSE;

        public string BQYQQSE;
    }

    /// <summary>
    /// 增值税小规模纳税人征收品目的类，在该数据结构中，字段的含义如下：
    /// </summary>
    public class TypeZzs2Zspm
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string ZSPMDM;

        /// <summary>
        /// 征收品目名称
        /// </summary>
        public string ZSPMMC;

        /// <summary>
        /// 销售额
        /// </summary>
        public string XSE;

        /// <summary>
        /// 税率
        /// </summary>
        public string SL;

        /// <summary>
        /// 本期应纳税额
        /// </summary>
        public string BQYNSE;

        public string SQLJQSE;

        public string BQYQQSE;
    }
    #endregion

    #region 增值税小规模纳税人表头内容
    /// <summary>
    /// Field order sets the element order inside DataHead, from NSRNM through SMR.
    /// </summary>
    public class TypeZzs2Head
    {
        public string NSRNM;

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;

        /// <summary>
        /// 税务管理码
        /// </summary>
        public string SWGLM;

        /// <summary>
        /// 经济类型
        /// </summary>
        public string JJLX;

        /// <summary>
        /// 登记注册类型
        /// </summary>
        public string ZCLX;

        /// <summary>
        /// 地址
        /// </summary>
        public string DZ;

        /// <summary>
        /// 开户银行
        /// </summary>
        public string KHYH;

        /// <summary>
        /// 开户银行账户
        /// </summary>
        public string KHZH;

        /// <summary>
        /// 登记电话
        /// </summary>
        public string DH;

        /// <summary>
        /// 会计主管
        /// </summary>
        public string KJZG;

        /// <summary>
        /// 代理申报人
        /// </summary>
        public string DLSBR;

        public string SQR;

        public string SMR;
    }

    public class TypeBody
    {
        public TypeZzs2Head DataHead;

        /// <summary>
        /// Each TypeZzs2Zspm becomes a Row element inside DataRows, and null entries are skipped.
        /// </summary>
        [XmlArrayItem("Row", IsNullable = false)]
        public TypeZzs2Zspm[] DataRows;

        /// <summary>
        /// DataXj is written after the rows because of field order.
        /// </summary>
        public TypeZzs2Xj DataXj;
    }
    #endregion

    /// <summary>
    /// 增值税小规模纳税人附带资料(HTML格式)
    /// </summary>
    #region 附件项目
    public class SmallScaleVatAttachment
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string FJMC;

        /// <summary>
        /// 附加表单文件列表,可重复,多个PATH.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 份数
        /// </summary>
        public string FS;

        /// <summary>
        /// 金额
        /// </summary>
        public string JE;

        /// <summary>
        /// 税额
        /// </summary>
        public string SE;
    }
    #endregion

    #region 进货承运流向明细表

    #region 进货承运流向明细表TypeJdclyc
    /// <summary>
    /// This is the layout used for PB008. It matches TypeJdclyc in the ZZS namespace, with the
    /// repeated PATH elements last.
    /// </summary>
    public class TypeJdclyc
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string FJMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 期初库存
        /// </summary>
        public string QCKC;

        /// <summary>
        /// 本期累购
        /// </summary>
        public string BQLG;

        /// <summary>
        /// 本期库进
        /// </summary>
        public string BQKJ;

        /// <summary>
        /// 本期进货
        /// </summary>
        public string BQJH;

        /// <summary>
        /// 本期运输支付
        /// </summary>
        public string BQYSZF;

        /// <summary>
        /// 期末库存
        /// </summary>
        public string QMKC;

        /// <summary>
        /// 附加表单文件列表,可重复,多个PATH.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;

    }
    #endregion
    #endregion

    #region 机动车进货抵扣增值税差额对比表

    #region 机动车进货抵扣增值税差额对比表SmallScaleVatVehicleCostForm
    /// <summary>
    /// This is the layout used for PB009. JE1 to JE3 follow JE, and PATH comes last.
    /// </summary>
    public class SmallScaleVatVehicleCostForm
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string FJMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 份数
        /// </summary>
        public string FS;

        /// <summary>
        /// 金额
        /// </summary>
        public string JE;

        /// <summary>
        /// 金额1
        /// </summary>
        public string JE1;

        /// <summary>
        /// 金额2
        /// </summary>
        public string JE2;

        /// <summary>
        /// 金额3
        /// </summary>
        public string JE3;

        /// <summary>
        /// 附加表单文件列表,可重复,多个PATH.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;

    }
    #endregion
    #endregion

    /// <summary>
    /// Only PB005, PB007, PB008, PB009, PB010 and the FB entries exist here. By default
    /// XmlSerializer ignores any other PB element in a file when reading. In
    /// SmallScaleVatAttachment the PATH elements come right after FJMC, unlike the ZZS attachment,
    /// where they come last.
    /// </summary>
    public class TypeFj
    {
        /// <summary>
        /// PB005附表
        /// </summary>
        public SmallScaleVatAttachment PB005;

        /// <summary>
        /// PB007 固定资产(不含不动产)清单
        /// </summary>
        public SmallScaleVatAttachment PB007;

        /// <summary>
        /// 进货/承运流向明细表
        /// </summary>
        public TypeJdclyc PB008;

        /// <summary>
        /// 机动车抵扣差额对比表
        /// </summary>
        public SmallScaleVatVehicleCostForm PB009;

        /// <summary>
        /// PB010附表
        /// </summary>
        public SmallScaleVatAttachment PB010;

        /// <summary>
        /// FB015期初留抵不足抵扣
        /// </summary>
        public TypeFbCpy FB015;

        /// <summary>
        /// FB016本期留抵不足抵扣
        /// </summary>
        public TypeFbCpy FB016;

        /// <summary>
        /// FB015_7 境外工程总承包项目合同预缴税款明细
        /// </summary>
        public TypeFbCpy FB015_7;

        /// <summary>
        /// FB016_7 境外工程总承包项目工程结清税款
        /// </summary>
        public TypeFbCpy FB016_7;

        /// <summary>
        /// FB015_6 境外已完工程
        /// </summary>
        public TypeFbCpy FB015_6;

        /// <summary>
        /// FB016_6 境外在建工程
        /// </summary>
        public TypeFbCpy FB016_6;
    }
}
