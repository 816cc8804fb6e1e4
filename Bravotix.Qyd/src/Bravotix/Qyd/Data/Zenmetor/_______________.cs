/*
 * Defines the XML shapes of a set of tax filing documents, one C# namespace per document, and
 * gives several root classes a pair of methods that write the object tree to a gb2312-encoded file
 * and read it back. Each root holds a header object and a body object. XmlSerializer maps their
 * public fields to child elements in declaration order and puts array entries inside a wrapper
 * element as repeated row items. The SCHEMA-rooted namespaces instead carry most values as
 * attributes. Every leaf field declared here is a string, so no number or date is parsed or
 * formatted at this layer, and the same-named helper types in each namespace are distinct types
 * that can change independently.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor
{
    namespace Dkdj
    {
        /// <summary>
        /// Header fields for the withholding document. Each field becomes a child element with
        /// exactly the field's name. A null field is left out of the output, and on read a missing
        /// element leaves the field null.
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 小计表头
        /// </summary>
        public class TypeDataXj
        {
            /// <summary>
            /// These totals are plain strings set by the caller. No code here derives them from the
            /// row array, so they are written exactly as assigned even if they disagree with the
            /// rows.
            /// </summary>
            public string JSJE; //计税金额
            public string JMSE; //减免税额
            public string YZSE; //应征税额
            public string KSSL; //扣税小计
        }
        /// <summary>
        /// 代扣代缴表体
        /// </summary>
        public class TypeDkdjZspm
        {
            /// <summary>
            /// XH is only text, so the order of rows in the file comes from array order, not from
            /// XH. Nothing here sorts or renumbers the rows.
            /// </summary>
            public string XH; //序号
            public string SDFS; //所得方式
            public string SDFSMC; //所得方式名称
            public string LSNSRDM; //扣缴义务人代码
            public string LSNSRMC; //扣缴义务人名称
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string ZSPMDM; //征收品目代码
            public string ZSPMMC; //征收品目名称
            public string KSSL; //扣税笔数
            public string SL; //税率
            public string JSJE; //计税金额
            public string JMSE; //减免税额
            public string YZSE; //应征税额
            public string XMBH; //项目编号
            public string BABH;//备案编号
        }
        /// <summary>
        /// 代扣代缴表头
        /// </summary>
        public class TypeDkdjHead
        {
            /// <summary>
            /// The name field is spelled NSRNM here and NSRMC in TypeHead. Element names copy field
            /// names exactly, so the two spellings produce different elements, and merging them
            /// would change the file format on both write and read.
            /// </summary>
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SWGLM;//税务管理码
            public string JJLX; //注册类型
            public string ZCLX;
            public string DZ;// 地址
            public string KHYH; //开户银行
            public string KHZH; //开户账号
            public string CWFZR;//财务负责人
        }
        /// <summary>
        /// Serializes as DataHead, then a DataRows wrapper, then DataXj, following field order.
        /// With a two-entry array the middle part is
        /// &lt;DataRows&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;/DataRows&gt;. A
        /// null array writes no DataRows element at all, while an empty array writes an empty
        /// wrapper.
        /// </summary>
        public class TypeBody
        {
            public TypeDkdjHead DataHead;
            /// <summary>
            /// With IsNullable false, null entries inside the array are skipped rather than written
            /// as nil Row elements, so the file can hold fewer Row elements than the array has
            /// slots. On read, the array is rebuilt with one entry per Row found, in document
            /// order.
            /// </summary>
            [XmlArrayItem("Row", IsNullable = false)]
            public TypeDkdjZspm[] DataRows;
            public TypeDataXj DataXj;
        }
    }

    namespace DKZZSZYFPDKLJK
    {
        /// <summary>
        /// The root element takes the class name SCHEMA in no namespace. The resulting layout is
        /// &lt;SCHEMA NAME=… CHSNAME=… SSSQ=… CRC=…&gt; containing repeated TAXPAYER elements, each
        /// holding a Records element full of Record elements whose values are all attributes.
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
        public class SCHEMA
        {
            /// <summary>
            /// 发票开具方纳税人信息集
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("TAXPAYER")]
            public TAXPAYERType[] TAXPAYER;
            /// <summary>
            /// Written as an attribute on the root rather than as a child element. A null value
            /// drops the attribute entirely instead of writing it empty.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string NAME;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CHSNAME;
            /// <summary>
            /// 所属月份 yyyymm
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SSSQ;
            /// <summary>
            /// CRC is stored and read as an opaque string. No code here computes it from the
            /// content or checks it against the content.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CRC;
        }
        /// <summary>
        /// 纳税人信息
        /// </summary>
        public class TAXPAYERType
        {
            /// <summary>
            /// Records is the only child element of TAXPAYER. Every other field of this class is an
            /// attribute on the TAXPAYER element, whatever its position in the class. RECORDCOUNT
            /// is also just text, never compared with the number of Record elements.
            /// </summary>
            public RecordsType Records;
            /*
             * 纳税人信息
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SWSBH;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string NSRMC;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SBRQ;
            /*
             * 汇总信息
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string RECORDCOUNT;
            /*
             * 接受者信息
             * 创建类型
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJLX;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJRDM;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJRMC;

        }
        /// <summary>
        /// The wrapper element named Records. Its Record children are unwrapped from the array, so
        /// a taxpayer with two invoices reads &lt;Records&gt;&lt;Record …/&gt;&lt;Record
        /// …/&gt;&lt;/Records&gt;.
        /// </summary>
        public class RecordsType
        {
            /// <summary>
            /// XmlElement on an array removes the extra container that an unattributed array would
            /// get, so each entry appears as a Record element directly under Records. Because every
            /// RecordType field is an attribute, each record is a single empty element.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("Record")]
            public RecordType[] Record;
        }
        //数据记录
        public class RecordType
        {
            ///   <summary>
            ///   发票代码
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPDM;
            ///   <summary>
            ///   发票号码
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPHM;
            ///   <summary>
            ///   开票日期 yyyymmdd
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string KPRQ;
            ///   <summary>
            ///   销货方纳税人识别号
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string XHFSWSBH;
            ///   <summary>
            ///   金额
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string JE;
            ///   <summary>
            ///   增值税税额
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SE;
            ///   <summary>
            ///   备注
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string BZ;
        }
    }

    namespace Dshsff
    {
        /// <summary>
        /// Root of the withholding surcharge document, written as a Dshsff element holding Head and
        /// Body. Serial and DeSerial share no state: each call builds its own serializer and
        /// stream, so objects can be saved and files loaded in any order and from separate
        /// instances.
        /// </summary>
        public class Dshsff
        {
            public TypeHead Head;
            public TypeBody Body;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                // Declared outside the try so the finally block can reach it. If opening the file
                // throws, for example because of a bad path, a missing directory or denied access,
                // writer stays null and there is nothing to close.
                TextWriter writer = null;
                try
                {
                    // Uses the runtime type. A subclass instance would therefore be written with
                    // the subclass name as its root element, which DeSerial, reading with
                    // typeof(Dshsff), would then reject.
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    // Passing false overwrites any existing file instead of appending to it. The
                    // gb2312 encoding is looked up before the StreamWriter is constructed, so if
                    // Encoding.GetEncoding cannot supply that code page it throws before any file
                    // is created or truncated.
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace stops the serializer from
                    // adding its default xmlns:xsi and xmlns:xsd declarations, so the root element
                    // is written bare.
                    xn.Add("", "");
                    // Writes an XML declaration naming the writer's encoding, then the object
                    // tree. Null fields produce no element, so a partly filled object yields a
                    // shorter document rather than an error.
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    // Close flushes the buffered text to disk and releases the handle, on the
                    // success path and after an exception alike. An exception thrown inside
                    // Serialize still leaves whatever was written so far in a file that has
                    // already been truncated.
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Dshsff dataobject)
            {
                // Stays null until the FileStream opens, so the finally block closes only a stream
                // that exists. A missing file throws from the FileStream constructor, and that
                // exception reaches the caller.
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Dshsff();
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Dshsff));
                    // FileMode.Open requires the file to exist. This constructor overload asks for
                    // read and write access, so opening needs write permission on the file even
                    // though only reading follows.
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Parse lets a file that contains a DOCTYPE load. The reader's default
                    // setting, Prohibit, would instead throw on such a file.
                    settings.DtdProcessing = DtdProcessing.Parse;
                    // With no resolver, external DTD subsets and external entities named in a
                    // DOCTYPE are not fetched, so only content inside the file itself takes part.
                    settings.XmlResolver = null;
                    // The root must be a Dshsff element in no namespace, or Deserialize throws
                    // InvalidOperationException. Elements with unknown names are skipped, absent
                    // elements leave their fields null, and an empty element yields an empty
                    // string. The reader detects the encoding from the file's declaration, so
                    // files written by Serial read back as gb2312.
                    dataobject = (Dshsff)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion

        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 小计表头
        /// </summary>
        public class TypeDataXj
        {
            /// <summary>
            /// This subtotal type has no JMSE field, unlike the one in Dkdj, so no such element is
            /// written here and one found on read is ignored.
            /// </summary>
            public string JSJE; //计税金额
            public string YZSE; //应征税额
            public string KSSL; //扣税小计
        }
        /// <summary>
        /// 代扣代收附加费表体
        /// </summary>
        public class TypeDshsffZspm
        {
            public string XH; //序号
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string ZSPMDM; //征收品目代码
            public string ZSPMMC; //征收品目名称
            public string KSSL; //扣税笔数
            public string SL; //税率
            public string JSJE; //计税金额
            public string YZSE; //应征税额
        }
        /// <summary>
        /// 代扣代收附加费表头
        /// </summary>
        public class TypeDshsffHead
        {
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SWGLM;//税务管理码
            public string JJLX; //注册类型
            public string ZCLX;
            public string DZ;// 地址
            public string KHYH; //开户银行
            public string KHZH; //开户账号
            public string CWFZR;//财务负责人
        }
        /// <summary>
        /// Same layout as the withholding body: DataHead, then one Row element per TypeDshsffZspm
        /// entry, then DataXj last. Its row and header types belong to this namespace and can
        /// change without affecting Dkdj.
        /// </summary>
        public class TypeBody
        {
            public TypeDshsffHead DataHead;
            [XmlArrayItem("Row", IsNullable = false)]
            public TypeDshsffZspm[] DataRows;
            public TypeDataXj DataXj;
        }
    }

    namespace Dzgrsds
    {
        /// <summary>
        /// Root of the investor income tax document. Besides Head and Body it carries a CASign
        /// element, which XmlSerializer writes and reads like any other field, so CASign's own
        /// public members decide that element's content.
        /// </summary>
        public class Dzgrsds
        {
            public TypeHead Head;
            public TypeBody Body;
            /// <summary>
            /// Constructing an XmlSerializer for Dzgrsds also maps CASign. If that type cannot be
            /// mapped, the constructor throws InvalidOperationException at the start of both Serial
            /// and DeSerial.
            /// </summary>
            public CASign CASign;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                TextWriter writer = null;
                try
                {
                    // Built before the writer, so a mapping error surfaces before the target file
                    // is created or truncated.
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Dzgrsds dataobject)
            {
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Dzgrsds();
                    // Created before the file is opened, so a mapping failure never leaves a
                    // stream to close.
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Dzgrsds));
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    dataobject = (Dzgrsds)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 投资者申报表栏目
        /// </summary>
        public class TypeTzrZenmetorCol
        {
            /// <summary>
            /// Every column is free text. Values here are never parsed, so whatever the caller
            /// assigns, including separators, signs or blank strings, is written and read back
            /// unchanged, and no total or tax figure in this class is computed from the others at
            /// this layer.
            /// </summary>
            public string TZRSFZH; //投资人纳税人识别号
            public string TZRXM;  //投资人姓名
            public string ZSPMDM; //征收品名代码
            public string SDL; //所得率
            public string SRZE; //收入总额
            public string JCB; //减除费用\个体独资经营投资者的生产、经营所得本年减除生活费
            public string JFYSJ;  //合伙企业投资者和未提取的投资者减除按实际发生的投资者个人的费用支出
            public string JYYWZC; //企业业务支出\ 将投资者及其家庭发生的生活费用
            public string QYLRZE; //企业利润总额\ 个体工商户、合伙企业支出
            public string NSTZZJE;  //扣缴义务人已扣缴给投资者的股息、红利、利息等支出
            public string CGBZKCXM;  //扣缴义务人已扣缴转让上市公司、新三板等股票的个人所得税
            public string RYGZZC;  //职工薪酬支出
            public string ZGFLF; //职工福利费
            public string ZGJYJF; //职工教育经费
            public string GHJF;//工会经费
            public string LXZC;  //利息支出
            public string GGF; //公关费
            public string YWZDF; //广告费和业务宣传费
            public string JYGYJZ; //捐赠支出
            public string TQZJF;  //提取折旧费用
            public string WXZCTX;  //投资者及其家庭发生的与生产经营中的固定资产、无形资产、所得额在税前扣除
            public string QTCBKC;//企业经省税务机关批准的弥补以前年度的亏损额
            public string BXKCXM; //为本单位从业人员支付的补充保险费、基本医疗保险费、基本医疗保险费、年金、住房公积金和商业保险费
            public string ZCXZC; //个体工商户生产经营所得计算中的固定资产支出
            public string WXZCZC; //个体工商户生产经营所得计算中的无形资产支出
            public string WFFKMS;//未按规定提供扣缴资料情形的处理
            public string ZNJFK; //滞纳金罚款
            public string ZHSSPC; // 个体工商户、企业自行补缴少预缴的税款(加征25%)
            public string FJYGYJZ;//非居民企业资本公积
            public string GZZZZC;//企业工资总额
            public string JTZBJ; //集资保证金
            public string TZZGZ;  //投资者工资
            public string YSRWGZC;//企业应税人员工资支出
            public string YSSYXM; //应税税源项目
            public string SJYSSY; //实际应税税源
            public string WJYSSY; //未减应税税源
            public string NSTZJSE;//企业预缴税款与核算预缴的税款的差额进行汇算清缴
            public string MBKS;  //免抵扣税额
            public string GKQLXSR;//取得偶尔性劳务收入
            public string TZFYKCE;//投资者个人的各项费用
            public string QTTJ;  //其他调减
            public string TZHSCJYSD;//个体工商户、企业应当向投资者分配但留在企业的生产经营所得申报所属纳税年度的
            /// <summary>
            /// FPBL and FPBLFM are held as two separate strings. Nothing here divides one by the
            /// other, so a zero or empty value in FPBLFM causes no error in serialization.
            /// </summary>
            public string FPBL;  //分配比例
            public string FPBLFM;//企业投资者的股息、红利等分配比例分母
            public string YNSSDE; //调整后应纳税所得额
            public string SYSL;  //适用税率
            public string SSKCS;  //速算扣除数
            public string YNSDSE;  //应纳所得税额
            public string JMSDSE;//减免所得税额
            public string YJRKSDSE; //已缴入库所得税额
            public string QCWJSDSE; //企业预缴税款与核算税款的差额形成的欠补税额
            public string SJYJISDSE; //扣缴义务人已代扣、代收的股息、红利等投资收益缴纳的个人所得税额
            public string YBTSDE; //投资抵扣应补退税额
        }
        /// <summary>
        /// 个体投资者
        /// </summary>
        public class TypeTzrZenmetor
        {
            /// <summary>
            /// Each investor row carries two complete column sets, written as Bys and Ljs child
            /// elements. One Row element therefore nests two blocks of up to 53 elements each, with
            /// null columns omitted from either block.
            /// </summary>
            public TypeTzrZenmetorCol Bys;
            public TypeTzrZenmetorCol Ljs;
        }
        /// <summary>
        /// 投资者个人所得税申报表头
        /// </summary>
        public class TypeDzgrsdsHead
        {
            /// <summary>
            /// Header fields for this form. DH, TBR and JBR appear only in this header among the
            /// form headers here, and the elements follow the order of the fields.
            /// </summary>
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SWGLM;//税务管理码
            public string JJLX; //注册类型
            public string ZCLX;
            public string DZ;// 地址
            public string KHYH; //开户银行
            public string KHZH; //开户账号
            public string DH;//电话
            public string TBR;//填表人
            public string JBR;//经办人


        }
        /// <summary>
        /// This body has no subtotal element. Only the header and the investor rows are written, in
        /// that order.
        /// </summary>
        public class TypeBody
        {
            public TypeDzgrsdsHead DataHead;
            /// <summary>
            /// Each TypeTzrZenmetor is written as a Row element inside DataRows.
            /// </summary>
            [XmlArrayItem("Row", IsNullable = false)]
            public TypeTzrZenmetor[] DataRows;
        }
    }

    namespace DzgrsdsHz
    {
        /// <summary>
        /// Root of the investor summary form, with the same Head, Body and CASign shape as Dzgrsds
        /// but built from this namespace's TypeHead and TypeBody. It declares data fields only, and
        /// XmlSerializer would name its root element DzgrsdsHz.
        /// </summary>
        public class DzgrsdsHz
        {
            public TypeHead Head;
            public TypeBody Body;
            public CASign CASign;
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }


        /// <summary>
        /// 表格
        /// </summary>
        public class TypeDzgrsdsHzTable
        {
            /// <summary>
            /// Columns of one summary table row. Each is a string element named after its field,
            /// and any null column is simply left out.
            /// </summary>
            public string ZSPMDM;//征收品目代码
            public string TZZXM; //投资者姓名
            public string TZZSFZH; //投资者个人身份证号
            public string YHZYNSSDE; //合伙企业合伙人应纳税所得额
            /// <summary>
            /// The eight numbered QYMC fields and eight QYJE fields give each row a fixed number of
            /// slots. Slots left null produce no element, so a row can show fewer than eight of
            /// each.
            /// </summary>
            public string QYMC1;
            public string QYMC2;
            public string QYMC3;
            public string QYMC4;
            public string QYMC5;
            public string QYMC6;
            public string QYMC7;
            public string QYMC8;
            public string QYJE1; //企业金额1
            public string QYJE2; //企业金额2
            public string QYJE3; //企业金额3
            public string QYJE4; //企业金额4
            public string QYJE5; //企业金额5
            public string QYJE6; //企业金额6
            public string QYJE7; //企业金额7
            public string QYJE8; //企业金额8
            public string SL;  //税率
            public string YNSDSE; //应纳所得税额
            public string JMSDSE; //减免所得税额
            public string JMYYDM; //减免原因代码
            public string YJRKSDSE; //已缴入库所得税额
            public string QCWJSDSE; //欠补未缴所得税
            public string SJYJISDSE; //实际已缴税额
            public string YBTSE; //应补（退）税额
            /// <summary>
            /// SFQBDZ is written and read like the other strings, and its content is not
            /// interpreted here.
            /// </summary>
            public string SFQBDZ;
        }


        /// <summary>
        /// 行数
        /// </summary>
        public class TypeDzgrsdsHzRow
        {
            /// <summary>
            /// Holds a single table, so it serializes as &lt;Row&gt;…&lt;/Row&gt; inside whatever
            /// element contains it. This shape can carry only one row.
            /// </summary>
            public TypeDzgrsdsHzTable Row;
        }

        /// <summary>
        /// 汇总申报表头
        /// </summary>
        public class TypeDzgrsdsHzHead
        {
            /// <summary>
            /// The summary header has only these two fields, so the summary file carries far fewer
            /// header elements than the other forms.
            /// </summary>
            public string NSRNM; //纳税人名称
            public string DH; //联系电话
        }


        /// <summary>
        /// DataRows is a single object, not an array, so the document holds at most one Row:
        /// &lt;DataRows&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;/DataRows&gt;.
        /// </summary>
        public class TypeBody
        {
            public TypeDzgrsdsHzHead DataHead;
            public TypeDzgrsdsHzRow DataRows;
        }
    }

    namespace Fcs
    {
        /// <summary>
        /// Root of the property tax document, with Head and Body only. Serial writes an Fcs root
        /// element, and DeSerial accepts only that root name.
        /// </summary>
        public class Fcs
        {
            public TypeHead Head;
            public TypeBody Body;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                TextWriter writer = null;
                try
                {
                    // With this constructor overload the framework reuses the serialization code
                    // it generated for Fcs, so repeated saves do not keep generating new code.
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    // The encoding is fixed at gb2312 on write. Characters that code page cannot
                    // represent are replaced by the encoder's fallback, not reported as errors.
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Fcs dataobject)
            {
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Fcs();
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Fcs));
                    // Opened without a using block, so the finally block is the only path that
                    // releases the handle if deserialization throws.
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    // The XmlReader made here is never closed itself. Closing fs in the finally
                    // block releases the underlying file.
                    dataobject = (Fcs)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 房产税表体
        /// </summary>
        public class TypeFcsZspm
        {
            /// <summary>
            /// One property row. Values such as FCYZ, ZKL and SL are not multiplied or checked
            /// against YNSE here, so the row holds exactly what the caller supplies.
            /// </summary>
            public string XH; //序号
            public string ZSPMDM; //征收品目代码
            public string ZSPMMC; //征收品目名称
            public string WFMC;  //房产坐落
            public string ZLDZ;  //地理坐落
            public string FCYZ;  //房产原值
            public string ZKL;  //扣除比例
            public string SL;  //适用税率
            public string YNSE; //计税金额
            public string YINSE; //优惠减免税额
            public string YBSE; //已缴应补(退)的房产税额
        }
        /// <summary>
        /// 房产税表头
        /// </summary>
        public class TypeFcsHead
        {
            /// <summary>
            /// This header extends the common header fields with DLRMC, DLRDZ, DLRDH and DBRXM.
            /// Each is an optional string element written after CWFZR.
            /// </summary>
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SWGLM;//税务管理码
            public string JJLX; //注册类型
            public string ZCLX;
            public string DZ;// 地址
            public string KHYH; //开户银行
            public string KHZH; //开户账号
            public string CWFZR;//财务负责人
            public string DLRMC;
            public string DLRDZ;
            public string DLRDH;
            public string DBRXM;

        }
        /// <summary>
        /// 房产税申报表体
        /// </summary>
        public class TypeBody
        {
            /// <summary>
            /// Only the header and the rows are written for this document, with no subtotal
            /// element. Rows appear as Row elements under DataRows.
            /// </summary>
            public TypeFcsHead DataHead;
            [XmlArrayItem("Row", IsNullable = false)]
            public TypeFcsZspm[] DataRows;

        }
    }

    namespace FJWZFPCGLJK
    {
        /// <summary>
        /// Has the same root layout as the other SCHEMA type but is a separate type in this
        /// namespace. Its records therefore follow this namespace's RecordType, whose attributes
        /// differ from the others.
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
        public class SCHEMA
        {
            /// <summary>
            /// 发票开具方纳税人信息集
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("TAXPAYER")]
            public TAXPAYERType[] TAXPAYER;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string NAME;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CHSNAME;
            /// <summary>
            /// 所属月份 yyyymm
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SSSQ;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CRC;
        }
        /// <summary>
        /// 纳税人信息
        /// </summary>
        public class TAXPAYERType
        {
            public RecordsType Records;
            /*
             * 纳税人信息
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SWSBH;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string NSRMC;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SBRQ;
            /*
             * 汇总信息
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string RECORDCOUNT;
            /*
             * 接受者信息
             * 创建类型
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJLX;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJRDM;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJRMC;

        }
        public class RecordsType
        {
            /// <summary>
            /// Record elements sit directly under Records. Each one carries GHFNSRLB first,
            /// followed by invoice code, number, date, the GHFSWSBH identifier and FPJE as
            /// attributes.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("Record")]
            public RecordType[] Record;
        }

        //数据记录
        public class RecordType
        {
            //购货方纳税人类别
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string GHFNSRLB;
            ///   <summary>
            ///   发票代码
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPDM;
            ///   <summary>
            ///   发票号码
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPHM;
            ///   <summary>
            ///   开票日期 yyyymmdd
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string KPRQ;
            ///   <summary>
            ///   购货方纳税人识别号
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string GHFSWSBH;
            ///   <summary>
            ///   金额
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPJE;
        }
    }

    namespace FJWZFPDKLJK
    {
        /// <summary>
        /// A third SCHEMA root with identical root and taxpayer attributes. Files of the three
        /// SCHEMA namespaces share the root name SCHEMA and differ only in the attributes on their
        /// Record elements.
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
        public class SCHEMA
        {
            /// <summary>
            /// 发票开具方纳税人信息集
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("TAXPAYER")]
            public TAXPAYERType[] TAXPAYER;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string NAME;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CHSNAME;
            /// <summary>
            /// 所属月份 yyyymm
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SSSQ;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CRC;
        }
        /// <summary>
        /// 纳税人信息
        /// </summary>
        public class TAXPAYERType
        {
            public RecordsType Records;
            /*
             * 纳税人信息
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SWSBH;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string NSRMC;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string SBRQ;
            /*
             * 汇总信息
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string RECORDCOUNT;
            /*
             * 接受者信息
             * 创建类型
             */
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJLX;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJRDM;
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string CJRMC;

        }
        public class RecordsType
        {
            [System.Xml.Serialization.XmlElementAttribute("Record")]
            public RecordType[] Record;
        }

        /// <summary>
        /// Each field is an attribute on a Record element, so a record is one empty element such as
        /// &lt;Record FPDM=… FPHM=… FPJE=… JSDKSE=… /&gt;. Amounts stay as text, with no rounding
        /// or format check here.
        /// </summary>
        public class RecordType
        {
            ///   <summary>
            ///   发票代码
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPDM;
            ///   <summary>
            ///   发票号码
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPHM;
            ///   <summary>
            ///   开票日期 yyyymmdd
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string KPRQ;
            ///   <summary>
            ///   销货方纳税人识别号
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string XHFSWSBH;
            ///   <summary>
            ///   销货方税务机关
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string XHFSWJG;
            ///   <summary>
            ///   金额
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string FPJE;
            ///   <summary>
            ///   计算抵扣税额
            ///   </summary>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string JSDKSE;
        }
    }

    namespace Grda
    {
        /// <summary>
        /// Roster document root. Because the body field is named GrdaBody, the XML uses GrdaBody,
        /// GrdaDataHead, GrdaDataXj and GrdaDataRows elements, and each person is a GrdaRow
        /// element.
        /// </summary>
        public class Grda
        {
            public TypeHead Head;
            public TypeGrdaBody GrdaBody;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                TextWriter writer = null;
                try
                {
                    // The serializer is built from the runtime type, so the root is written as
                    // <Grda> for a plain Grda instance.
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Grda dataobject)
            {
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Grda();
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Grda));
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Allowing DTD parsing while clearing the resolver means a DOCTYPE is read,
                    // but nothing it points to outside the file is loaded.
                    settings.DtdProcessing = DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    dataobject = (Grda)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrda
        {
            /// <summary>
            /// One person in the roster. All eighteen fields are optional string elements, and a
            /// person with only GH and XM set is written with just those two elements.
            /// </summary>
            public string GH; //工号
            public string XM;  //姓名
            public string ZJLX; //证件类型
            public string ZJHM; //证件号码
            public string GJDQ; //国籍地区
            public string KPBZ; //开票标准
            public string SBFS; //申报方式
            public string XB;  //性别
            public string CRRQ; //出生日期
            public string DZ;  //地址
            public string YZBM;  //邮政编码
            public string ZW; //职务
            public string HSBZ;//核算标志
            public string ZM;
            public string DRDL; //导入代理
            public string BZ;//备注
            public string DRRQ;//导入日期
            public string TJBZ;//提交标志
        }
        /// <summary>
        /// 个体纳税人数据统计表头
        /// </summary>
        public class TypeGrdaDataXj
        {
            /// <summary>
            /// Held as text and not compared with the length of GrdaDataRows. A caller that adds or
            /// removes rows must update it separately.
            /// </summary>
            public string COUNT; //个税户数总计
        }
        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrdaHead
        {
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SBRQ; //申报日期
            public string TBR; //填表人
        }
        public class TypeGrdaBody
        {
            /// <summary>
            /// Element order follows field order: head, then the count, then the rows. The
            /// withholding bodies, by contrast, put their totals last.
            /// </summary>
            public TypeGrdaHead GrdaDataHead;
            public TypeGrdaDataXj GrdaDataXj;
            /// <summary>
            /// Each roster entry is written as a GrdaRow element. This name differs from the Row
            /// used elsewhere, so readers match on GrdaRow.
            /// </summary>
            [XmlArrayItem("GrdaRow", IsNullable = false)]
            public TypeGrda[] GrdaDataRows;
        }
    }

    namespace Grsds
    {
        /// <summary>
        /// Root of the individual income tax withholding document: Head plus a GrsdsBody that holds
        /// a header, totals, a per-item statistics table and per-person detail rows.
        /// </summary>
        public class Grsds
        {
            public TypeHead Head;
            public TypeGrsdsBody GrsdsBody;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                TextWriter writer = null;
                try
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Grsds dataobject)
            {
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Grsds();
                    // The root must be <Grsds> in no namespace. Files written by the GrsdsSw type
                    // also use that root name and, when read here, load with their GrdaBody
                    // element skipped.
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Grsds));
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    dataobject = (Grsds)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrsdsMx
        {
            public string GH; //工号
            public string XM; //姓名
            public string ZJHM;//身份证件号码
            public string ZJLX; //证件类型
            public string ZJLX_MC;//证件类型名称
            public string ZSPMDM; //征收品目代码
            public string HSBZ; //核算标志
            public string HSBZ_MC; //核算标志名称
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string TS;//天数
            public string SRE; //收入额
            public string KCE; //扣除额
            public string YNSSDE; //应纳税所额
            public string SL; //税率
            public string SKE;  //速扣额
            public string YNSE; //应纳税额
            public string SDXMDM; //所得项目代码
            public string SDXMMC; //所得项目名称
            public string RC; //人次
            public string GJDQ; //国籍地区代码
            public string GJDQ_MC; //国籍地区名称
            /// <summary>
            /// LJYJE and YNSDSE exist only in this detail type, not in the GrsdsSw one, so those
            /// elements appear only in files written from this class.
            /// </summary>
            public string LJYJE;//累计已缴额
            public string JMSE; //减免税额
            public string YNSDSE; //应纳所得税额
        }

        /// <summary>
        /// One line of the statistics table, written as a Row element under GrsdsDataTj. Nothing
        /// here groups or sums the detail rows into it, so its figures are whatever the caller
        /// sets.
        /// </summary>
        public class TypeDataTjRow
        {
            public string ZSPMDM; //征收品目代码
            public string ZSPMMC; //征收品目名称
            public string SL; //税率
            public string SDE;  //所得额
            public string SE; //税额
            public string RC; //次数或人次
        }
        /// <summary>
        /// Document totals held as strings. YNSSDE, YNSE, RC and COUNT are not recomputed from
        /// either array.
        /// </summary>
        public class TypeGrsdsDataXj
        {
            public string YNSSDE; //应纳税所得额总计
            public string YNSE; //应纳税额总计
            public string RC; //笔数或人次总计
            public string COUNT; //个税户数总计
        }

        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrsdsHead
        {
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SBRQ; //申报日期
            public string TBR; //填表人
            public string HZFS;//扣缴义务人汇总方式
        }

        /// <summary>
        /// Written as GrsdsDataHead, GrsdsDataXj, GrsdsDataTj, then GrsdsDataRows, in field order.
        /// </summary>
        public class TypeGrsdsBody
        {
            public TypeGrsdsHead GrsdsDataHead;
            public TypeGrsdsDataXj GrsdsDataXj;
            /// <summary>
            /// The two arrays in this body use different item names, Row and GrsdsRow, so each
            /// wrapper's children can be told apart. Renaming either changes the element names both
            /// written and required on read.
            /// </summary>
            [XmlArrayItem("Row", IsNullable = false)]
            public TypeDataTjRow[] GrsdsDataTj;
            [XmlArrayItem("GrsdsRow", IsNullable = false)]
            public TypeGrsdsMx[] GrsdsDataRows;
        }
        /// <summary>
        /// XmlElement unwraps the array, so its Row elements sit directly under the GrsdsNzj
        /// element with no extra container.
        /// </summary>
        public class GrsdsNzj
        {
            [XmlElement("Row")]
            public TypeRow[] Row;
        }
        /// <summary>
        /// A pair of strings, ZJH and SBNY, written as child elements of each Row in that order.
        /// </summary>
        public class TypeRow
        {
            public string ZJH;
            public string SBNY;
        }
    }

    namespace Grsdspp
    {
        /// <summary>
        /// Root for an attachment record: Head plus an FJ element holding one attachment entry.
        /// </summary>
        public class Grsdspp
        {
            public TypeHead Head;
            /// <summary>
            /// The field name FJ sets the element name, so the XML uses &lt;FJ&gt; even though the
            /// type is TypeFj.
            /// </summary>
            public TypeFj FJ;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                TextWriter writer = null;
                try
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Grsdspp dataobject)
            {
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Grsdspp();
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Grsdspp));
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    dataobject = (Grsdspp)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 附件明细
        /// </summary>
        public class TypeFjmx
        {
            public string FJMC; //附加名称
            /// <summary>
            /// PATH is stored as written. Nothing here opens, resolves or checks the file it names.
            /// </summary>
            public string PATH; //文件名
            public string SSNY; //所属年月
            public string FS; //份数
            public string JE;  //金额
            public string SE; //税额
        }

        public class TypeFj
        {
            /// <summary>
            /// SB025 is both the field name and the element name, so the container holds exactly
            /// one attachment entry under &lt;SB025&gt;.
            /// </summary>
            public TypeFjmx SB025;
        }
    }

    namespace GrsdsSw
    {
        /// <summary>
        /// Shares the class name Grsds with the type in the Grsds namespace but is a distinct type,
        /// and it adds a GrdaBody so one file can carry both a tax body and a roster body. Both
        /// types write the root element &lt;Grsds&gt;, so files of the two kinds differ only in
        /// their content.
        /// </summary>
        public class Grsds
        {
            public TypeHead Head;
            public TypeGrsdsBody GrsdsBody;
            /// <summary>
            /// When reading a file that lacks a GrdaBody element, this field stays null rather than
            /// causing an error.
            /// </summary>
            public TypeGrdaBody GrdaBody;

            #region "序列化"
            /// <summary>
            /// 序列化
            /// </summary>
            /// <param name="filename"></param>
            public void Serial(string filename)
            {
                TextWriter writer = null;
                try
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    // Same write path as the other roots: overwrite, gb2312, no namespace
                    // declarations on the root.
                    writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    xmlSerializer.Serialize(writer, this, xn);
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            /// <summary>
            /// 反序列化
            /// </summary>
            /// <param name="filename"></param>
            /// <param name="dataobject"></param>
            public static void DeSerial(string filename, out Grsds dataobject)
            {
                System.IO.FileStream fs = null;
                try
                {
                    dataobject = new Grsds();
                    XmlSerializer myDeserializer = new XmlSerializer(typeof(Grsds));
                    fs = new FileStream(filename, FileMode.Open);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    dataobject = (Grsds)myDeserializer.Deserialize(XmlReader.Create(fs, settings));
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            #endregion
        }
        /// <summary>
        /// 申报表表头数据项
        /// </summary>
        public class TypeHead
        {
            public string NSRSBH; //纳税人识别号
            public string NSRMC; //纳税人名称
            public string SBBDM; //申报表代码
            public string SBBMC; //申报表名称
            public string SBBLX; //申报表类型
            public string SBNY; //申报年月
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string SBRQ; //申报日期
            public string ZSXMDM; //征收项目代码
            public string ZSXMMC; //征收项目名称
            public string SE; //税额
        }
        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrda
        {
            /// <summary>
            /// This roster row has fewer fields than the one in Grda, lacking ZM, DRRQ and TJBZ.
            /// Those elements are never written from here and are ignored when read.
            /// </summary>
            public string GH; //工号
            public string XM;  //姓名
            public string ZJLX; //证件类型
            public string ZJHM; //证件号码
            public string GJDQ; //国籍地区
            public string KPBZ; //开票标准
            public string SBFS; //申报方式
            public string XB;  //性别
            public string CRRQ; //出生日期
            public string DZ;  //地址
            public string YZBM;  //邮政编码
            public string ZW; //职务
            public string HSBZ;//核算标志
            public string DRDL; //导入代理
            public string BZ;//备注
        }
        /// <summary>
        /// 个体纳税人数据统计表头
        /// </summary>
        public class TypeGrdaDataXj
        {
            /// <summary>
            /// A text count that nothing here checks against the number of roster rows.
            /// </summary>
            public string COUNT; //个税户数总计
        }
        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrdaHead
        {
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SBRQ; //申报日期
            public string TBR; //填表人
        }
        /// <summary>
        /// Written as GrdaDataHead, GrdaDataXj, then the GrdaRow entries, the same element names
        /// the Grda document uses.
        /// </summary>
        public class TypeGrdaBody
        {
            public TypeGrdaHead GrdaDataHead;
            public TypeGrdaDataXj GrdaDataXj;
            [XmlArrayItem("GrdaRow", IsNullable = false)]
            public TypeGrda[] GrdaDataRows;
        }
        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrsdsMx
        {
            /// <summary>
            /// Unlike the detail row in Grsds, this one has no LJYJE or YNSDSE field, so those
            /// elements are skipped on read and never written.
            /// </summary>
            public string GH; //工号
            public string XM; //姓名
            public string ZJHM;//身份证件号码
            public string ZJLX; //证件类型
            public string ZJLX_MC;//证件类型名称
            public string ZSPMDM; //征收品目代码
            public string HSBZ; //核算标志
            public string HSBZ_MC; //核算标志名称
            public string SSQS; //所属期始
            public string SSQZ; //所属期止
            public string TS;//天数
            public string SRE; //收入额
            public string KCE; //扣除额
            public string YNSSDE; //应纳税所额
            public string SL; //税率
            public string SKE;  //速扣额
            public string YNSE; //应纳税额
            public string SDXMDM; //所得项目代码
            public string SDXMMC; //所得项目名称
            public string RC; //人次
            public string GJDQ; //国籍地区代码
            public string GJDQ_MC; //国籍地区名称
            public string JMSE; //减免税额
        }

        /// <summary>
        /// The same columns as the Grsds statistics row, declared again so this namespace's types
        /// stay independent.
        /// </summary>
        public class TypeDataTjRow
        {
            public string ZSPMDM; //征收品目代码
            public string ZSPMMC; //征收品目名称
            public string SL; //税率
            public string SDE;  //所得额
            public string SE; //税额
            public string RC; //次数或人次
        }
        /// <summary>
        /// Totals as plain strings, not derived from any row array.
        /// </summary>
        public class TypeGrsdsDataXj
        {
            public string YNSSDE; //应纳税所得额总计
            public string YNSE; //应纳税额总计
            public string RC; //笔数或人次总计
            public string COUNT; //个税户数总计
        }

        /// <summary>
        /// 个体纳税人
        /// </summary>
        public class TypeGrsdsHead
        {
            /// <summary>
            /// HZFS is text only. Nothing here branches on its value.
            /// </summary>
            public string NSRNM; //纳税人名称
            public string NSRSBH; //识别号
            public string SBRQ; //申报日期
            public string TBR; //填表人
            public string HZFS;//扣缴义务人汇总方式
        }
    }
}
