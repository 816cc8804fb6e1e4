/*
 * Maps the Kjbb accounting-report XML onto objects and moves it to and from a file.
 * AccountingReport2 is the root: Serial writes the whole object graph to a gb2312 file, and
 * DeSerial passes a file to a shared helper and casts the result back. The body nests a balance
 * sheet and a profit statement. Each of these holds one head object and one flat row object whose
 * numbered A and B fields stand for a whole printed table. Every value is a string, so no formats
 * are checked and no totals are computed here.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07.FB661
{
    /// <summary>
    /// Fixes the root element as Kjbb with no namespace. IsNullable false means a null root is
    /// never written as an xsi:nil element. The FB691 report class uses the same Kjbb root name, so
    /// the root element alone does not tell the two layouts apart.
    /// </summary>
    [XmlRootAttribute("Kjbb", Namespace = "", IsNullable = false)]
    public class AccountingReport2
    {
        /// <summary>
        /// Written as a Head element, using the short element names declared on KjbbHead in this
        /// namespace.
        /// </summary>
        public KjbbHead Head;
        /// <summary>
        /// Written as a Body element. Inside it the balance sheet comes before the profit
        /// statement, following the field order of AccountingReportBody.
        /// </summary>
        public AccountingReportBody Body;
        /// <summary>
        /// Written as a CASign element when set; when null it is left out of the output entirely.
        /// </summary>
        public CASign CASign;
        /// <summary>
        /// Writes this object as XML to filename, creating the file or replacing its contents, in
        /// gb2312 with no namespace declarations on the root. Exceptions from opening or
        /// serializing reach the caller, and the writer is closed first whenever it was opened.
        /// </summary>
        public void Serial(string filename)
        {
            // Declared outside the try so the finally block can reach it. It stays null when the
            // StreamWriter constructor throws, which the null check in finally allows for.
            TextWriter writer = null;
            try
            {
                // Uses the runtime type, so a subclass instance is serialized as its own type,
                // including any members the subclass adds. The constructor that takes only a Type
                // caches the serializer code it generates, so building one per call costs little
                // after the first call.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                // The false argument truncates an existing file instead of appending to it.
                // Because Serialize receives a TextWriter, the XML declaration names the writer's
                // encoding, gb2312. GetEncoding throws if that code page is unavailable; on .NET
                // Core and later the code-pages encoding provider must be registered first.
                // Characters gb2312 cannot represent go through the encoding's fallback instead of
                // raising an error.
                writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                // Registering only an empty prefix for the empty namespace stops the serializer
                // from adding xmlns:xsi and xmlns:xsd declarations to the root element.
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                xmlns.Add("", "");
                // If this throws part way through, the file has already been truncated and keeps
                // whatever partial XML was flushed before the failure.
                serializer.Serialize(writer, this, xmlns);

            }
            finally
            {

                // Close flushes buffered text and releases the file handle. Without it the XML on
                // disk could be cut short and the file could stay locked.
                if (writer != null) writer.Close();
            }
        }
        /// <summary>
        /// Reads a report back through the shared StaticLib helper and returns it in the out
        /// parameter.
        /// </summary>
        public static void DeSerial(string fileName, out AccountingReport2 dataobject)
        {
            // The as cast turns a null or wrongly typed helper result into null instead of
            // throwing InvalidCastException, so callers must check dataobject before using it.
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(AccountingReport2)) as AccountingReport2;
        }        
    }
    /// <summary>
    /// Report header written with the short element names given on each field. An empty Namespace
    /// keeps these elements unqualified, matching the root. Every value is a plain string, so the
    /// dates, the declaration month and the taxpayer number are stored exactly as assigned, with no
    /// check of length or format.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class KjbbHead
    {
        /// <summary>
        /// 纳税人税务登记号
        /// 纳税人税务登记证件上的字号,长度20位。
        /// </summary>
        [XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;
        /// <summary>
        /// 纳税人名称
        /// 统一社会信用代码或纳税人税务登记证件上的纳税人，扣缴义务人法定名称全称。
        /// </summary>
        [XmlElementAttribute("NSRMC")]
        public string TaxpayerName;
        /// <summary>
        /// 申报表代码
        /// 本字段的约束性描述参见《税收征管规范(2.0 版)》"数据采集规范"中的"申报表种类代码（DA3001）"规范制表方给定。
        /// </summary>
        [XmlElementAttribute("SBBDM")]
        public string ReturnCode;
        /// <summary>
        /// 申报表名称
        /// 本字段的约束性描述参见《税收征管规范(2.0 版)》"数据采集规范"中的"申报表种类代码（DA3001）"规范制表方给定。
        /// </summary>
        [XmlElementAttribute("SBBMC")]
        public string ReturnName;
        /// <summary>
        /// 申报表类型
        /// 指明该表为一套申报表中的“月申报”(1)或“季申报”(2)或"总申报"(3)等。本字段的约束性描述参见《税收征管规范(2.0 版)》"数据采集规范"中的 "申报表种类代码（DA3001）"规范制表方给定。
        /// </summary>
        [XmlElementAttribute("SBBLX")]
        public string ReturnType;
        /// <summary>
        /// 申报年月
        /// 申报表应纳税的年月。年月七位。
        /// </summary>
        [XmlElementAttribute("SBNY")]
        public string DeclarationMonth;
        /// <summary>
        /// 所属期始
        /// 申报表应纳税的所属期开始日期，格式如“YYYY-MM-DD”。
        /// </summary>
        [XmlElementAttribute("SSQS")]
        public string PeriodStart;
        /// <summary>
        /// 所属期止
        /// 申报表应纳税的所属期结束日期，格式如“YYYY-MM-DD”。
        /// </summary>
        [XmlElementAttribute("SSQZ")]
        public string PeriodEnd;
        /// <summary>
        /// 申报日期
        /// 申报日期，格式如“YYYY-MM-DD”，取值为业务上期望的纳税人申报日期。报表提交成功后由业务办理方以客户端当前时间写入本字段。
        /// </summary>
        [XmlElementAttribute("SBRQ")]
        public string DeclarationDate;
        /// <summary>
        /// 征收项目代码
        /// 标识同一申报表种类下具体申报表。关联代码表"征收项目代码(DA9000)"中的项目代码字段。
        /// </summary>
        [XmlElementAttribute("ZSXMDM")]
        public string TaxItemCode;
        /// <summary>
        /// 征收项目名称
        /// 征收项目名称。关联代码表"征收项目代码(DA9000)"中的项目名称字段。
        /// </summary>
        [XmlElementAttribute("ZSXMMC")]
        public string TaxItemName;
        /// <summary>
        /// 申报税款金额固定串
        /// 申报税款金额固定串
        /// </summary>
        [XmlElementAttribute("SE")]
        public string TaxAmount;
    }
    /// <summary>
    /// One object holds a whole profit statement. The documented A fields repeat in groups of six:
    /// row number, item, year to date, this month, quarter to date and prior year. Field ItemAn
    /// falls in group (n-1)/6 at slot (n-1)%6, both counted from zero. For A16, 15/6 is 2 and 15%6
    /// is 3, so it is the this-month value of the third group. The last group stops at A34, its
    /// fourth slot, so it has no quarter or prior-year column.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class ProfitStatementRow
    {
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A1")]
        public string ItemA1;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A2")]
        public string ItemA2;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("A3")]
        public string ItemA3;
        /// <summary>
        /// 本月金额
        /// </summary>
        [XmlElementAttribute("A4")]
        public string ItemA4;
        /// <summary>
        /// 本季累计
        /// </summary>
        [XmlElementAttribute("A5")]
        public string ItemA5;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute("A6")]
        public string ItemA6;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A7")]
        public string ItemA7;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A8")]
        public string ItemA8;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("A9")]
        public string ItemA9;
        /// <summary>
        /// 本月金额
        /// </summary>
        [XmlElementAttribute("A10")]
        public string ItemA10;
        /// <summary>
        /// 本季累计
        /// </summary>
        [XmlElementAttribute("A11")]
        public string ItemA11;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute("A12")]
        public string ItemA12;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A13")]
        public string ItemA13;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A14")]
        public string ItemA14;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("A15")]
        public string ItemA15;
        /// <summary>
        /// 本月金额
        /// </summary>
        [XmlElementAttribute("A16")]
        public string ItemA16;
        /// <summary>
        /// 本季累计
        /// </summary>
        [XmlElementAttribute("A17")]
        public string ItemA17;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute("A18")]
        public string ItemA18;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A19")]
        public string ItemA19;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A20")]
        public string ItemA20;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("A21")]
        public string ItemA21;
        /// <summary>
        /// 本月金额
        /// </summary>
        [XmlElementAttribute("A22")]
        public string ItemA22;
        /// <summary>
        /// 本季累计
        /// </summary>
        [XmlElementAttribute("A23")]
        public string ItemA23;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute("A24")]
        public string ItemA24;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A25")]
        public string ItemA25;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A26")]
        public string ItemA26;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("A27")]
        public string ItemA27;
        /// <summary>
        /// 本月金额
        /// </summary>
        [XmlElementAttribute("A28")]
        public string ItemA28;
        /// <summary>
        /// 本季累计
        /// </summary>
        [XmlElementAttribute("A29")]
        public string ItemA29;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute("A30")]
        public string ItemA30;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A31")]
        public string ItemA31;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A32")]
        public string ItemA32;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute("A33")]
        public string ItemA33;
        /// <summary>
        /// 本月金额
        /// </summary>
        [XmlElementAttribute("A34")]
        public string ItemA34;
        /// <summary>
        /// The B fields carry no description here. There are exactly as many as A fields, B1
        /// through B34, each written under its own B name after the A elements. A null field is
        /// omitted, while an empty string is written as an empty element, so a reader can tell an
        /// unset value from a blank one.
        /// </summary>
        [XmlElementAttribute("B1")]
        public string ItemB1;
        [XmlElementAttribute("B2")]
        public string ItemB2;
        [XmlElementAttribute("B3")]
        public string ItemB3;
        [XmlElementAttribute("B4")]
        public string ItemB4;
        [XmlElementAttribute("B5")]
        public string ItemB5;
        [XmlElementAttribute("B6")]
        public string ItemB6;
        /// <summary>
        /// Like every row field, this is a string: numeric text passes through unparsed, with its
        /// separators and sign kept as given.
        /// </summary>
        [XmlElementAttribute("B7")]
        public string ItemB7;
        [XmlElementAttribute("B8")]
        public string ItemB8;
        [XmlElementAttribute("B9")]
        public string ItemB9;
        [XmlElementAttribute("B10")]
        public string ItemB10;
        [XmlElementAttribute("B11")]
        public string ItemB11;
        [XmlElementAttribute("B12")]
        public string ItemB12;
        [XmlElementAttribute("B13")]
        public string ItemB13;
        [XmlElementAttribute("B14")]
        public string ItemB14;
        [XmlElementAttribute("B15")]
        public string ItemB15;
        [XmlElementAttribute("B16")]
        public string ItemB16;
        [XmlElementAttribute("B17")]
        public string ItemB17;
        /// <summary>
        /// Only the B number links this element to its position. Renumbering or reordering the
        /// fields changes where values land in the XML.
        /// </summary>
        [XmlElementAttribute("B18")]
        public string ItemB18;
        [XmlElementAttribute("B19")]
        public string ItemB19;
        [XmlElementAttribute("B20")]
        public string ItemB20;
        [XmlElementAttribute("B21")]
        public string ItemB21;
        [XmlElementAttribute("B22")]
        public string ItemB22;
        [XmlElementAttribute("B23")]
        public string ItemB23;
        [XmlElementAttribute("B24")]
        public string ItemB24;
        [XmlElementAttribute("B25")]
        public string ItemB25;
        /// <summary>
        /// Deserializing fills just the B elements present in the file, so any B field absent from
        /// the input stays null.
        /// </summary>
        [XmlElementAttribute("B26")]
        public string ItemB26;
        [XmlElementAttribute("B27")]
        public string ItemB27;
        [XmlElementAttribute("B28")]
        public string ItemB28;
        [XmlElementAttribute("B29")]
        public string ItemB29;
        [XmlElementAttribute("B30")]
        public string ItemB30;
        [XmlElementAttribute("B31")]
        public string ItemB31;
        [XmlElementAttribute("B32")]
        public string ItemB32;
        [XmlElementAttribute("B33")]
        public string ItemB33;
        /// <summary>
        /// B34 is the last child element written inside SybRow.
        /// </summary>
        [XmlElementAttribute("B34")]
        public string ItemB34;
    }

    /// <summary>
    /// Head of the profit statement. SSNY has no element attribute, so it is written under its
    /// field name, and renaming it would change the XML. The other fields above it carry explicit
    /// names, so renaming them changes nothing.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class ProfitStatementHead
    {
        /// <summary>
        /// 会计报表附表代码
        /// </summary>
        [XmlElementAttribute("FBDM")]
        public string FormCode;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElementAttribute("NSRNM")]
        public string TaxpayerName;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;
        /// <summary>
        /// 编制单位
        /// </summary>
        [XmlElementAttribute("BZDW")]
        public string ReportingUnit;
        /// <summary>
        /// 主管部门
        /// </summary>
        [XmlElementAttribute("ZGBM")]
        public string SupervisorDept;
        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;
    }
    /// <summary>
    /// Groups the profit statement's head with its single data row. The fields keep Lrb names but
    /// are written as SybHead and SybRow, and either one is omitted when null.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class ProfitStatementSection
    {
        /// <summary>
        /// 损益表
        /// </summary>
        [XmlElementAttribute("SybHead")]
        public ProfitStatementHead LrbHead;
        /// <summary>
        /// A single row object, not an array: the whole table travels as one SybRow element.
        /// </summary>
        [XmlElementAttribute("SybRow")]
        public ProfitStatementRow LrbRow;
    }
    /// <summary>
    /// One object holds a whole balance sheet. The documented A fields repeat in groups of four:
    /// row number, item, opening amount and closing amount. ItemAn falls in group (n-1)/4 at slot
    /// (n-1)%4, counted from zero. For A43, 42/4 is 10 and 42%4 is 2, so it is the opening amount
    /// of the eleventh group. The last group ends at A58, slot 1, so it holds only a row number and
    /// an item.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class BalanceSheetRow
    {
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A1")]
        public string ItemA1;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A2")]
        public string ItemA2;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A3")]
        public string ItemA3;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A4")]
        public string ItemA4;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A5")]
        public string ItemA5;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A6")]
        public string ItemA6;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A7")]
        public string ItemA7;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A8")]
        public string ItemA8;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A9")]
        public string ItemA9;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A10")]
        public string ItemA10;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A11")]
        public string ItemA11;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A12")]
        public string ItemA12;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A13")]
        public string ItemA13;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A14")]
        public string ItemA14;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A15")]
        public string ItemA15;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A16")]
        public string ItemA16;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A17")]
        public string ItemA17;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A18")]
        public string ItemA18;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A19")]
        public string ItemA19;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A20")]
        public string ItemA20;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A21")]
        public string ItemA21;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A22")]
        public string ItemA22;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A23")]
        public string ItemA23;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A24")]
        public string ItemA24;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A25")]
        public string ItemA25;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A26")]
        public string ItemA26;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A27")]
        public string ItemA27;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A28")]
        public string ItemA28;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A29")]
        public string ItemA29;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A30")]
        public string ItemA30;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A31")]
        public string ItemA31;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A32")]
        public string ItemA32;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A33")]
        public string ItemA33;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A34")]
        public string ItemA34;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A35")]
        public string ItemA35;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A36")]
        public string ItemA36;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A37")]
        public string ItemA37;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A38")]
        public string ItemA38;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A39")]
        public string ItemA39;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A40")]
        public string ItemA40;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A41")]
        public string ItemA41;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A42")]
        public string ItemA42;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A43")]
        public string ItemA43;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A44")]
        public string ItemA44;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A45")]
        public string ItemA45;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A46")]
        public string ItemA46;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A47")]
        public string ItemA47;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A48")]
        public string ItemA48;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A49")]
        public string ItemA49;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A50")]
        public string ItemA50;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A51")]
        public string ItemA51;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A52")]
        public string ItemA52;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A53")]
        public string ItemA53;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A54")]
        public string ItemA54;
        /// <summary>
        /// 期初数
        /// </summary>
        [XmlElementAttribute("A55")]
        public string ItemA55;
        /// <summary>
        /// 期末数
        /// </summary>
        [XmlElementAttribute("A56")]
        public string ItemA56;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute("A57")]
        public string ItemA57;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute("A58")]
        public string ItemA58;
        /// <summary>
        /// B1 through B58 match the A fields one for one in count and have no description here.
        /// Each is written under its B number after all the A elements, and a null value is
        /// omitted.
        /// </summary>
        [XmlElementAttribute("B1")]
        public string ItemB1;
        [XmlElementAttribute("B2")]
        public string ItemB2;
        [XmlElementAttribute("B3")]
        public string ItemB3;
        [XmlElementAttribute("B4")]
        public string ItemB4;
        [XmlElementAttribute("B5")]
        public string ItemB5;
        [XmlElementAttribute("B6")]
        public string ItemB6;
        [XmlElementAttribute("B7")]
        public string ItemB7;
        [XmlElementAttribute("B8")]
        public string ItemB8;
        [XmlElementAttribute("B9")]
        public string ItemB9;
        [XmlElementAttribute("B10")]
        public string ItemB10;
        [XmlElementAttribute("B11")]
        public string ItemB11;
        /// <summary>
        /// As with the profit statement, an empty string here produces an empty element, while null
        /// produces none.
        /// </summary>
        [XmlElementAttribute("B12")]
        public string ItemB12;
        [XmlElementAttribute("B13")]
        public string ItemB13;
        [XmlElementAttribute("B14")]
        public string ItemB14;
        [XmlElementAttribute("B15")]
        public string ItemB15;
        [XmlElementAttribute("B16")]
        public string ItemB16;
        [XmlElementAttribute("B17")]
        public string ItemB17;
        [XmlElementAttribute("B18")]
        public string ItemB18;
        [XmlElementAttribute("B19")]
        public string ItemB19;
        [XmlElementAttribute("B20")]
        public string ItemB20;
        [XmlElementAttribute("B21")]
        public string ItemB21;
        /// <summary>
        /// Every B value is kept as text, so totals across B fields are not computed or compared by
        /// this type.
        /// </summary>
        [XmlElementAttribute("B22")]
        public string ItemB22;
        [XmlElementAttribute("B23")]
        public string ItemB23;
        [XmlElementAttribute("B24")]
        public string ItemB24;
        [XmlElementAttribute("B25")]
        public string ItemB25;
        [XmlElementAttribute("B26")]
        public string ItemB26;
        [XmlElementAttribute("B27")]
        public string ItemB27;
        [XmlElementAttribute("B28")]
        public string ItemB28;
        [XmlElementAttribute("B29")]
        public string ItemB29;
        [XmlElementAttribute("B30")]
        public string ItemB30;
        [XmlElementAttribute("B31")]
        public string ItemB31;
        [XmlElementAttribute("B32")]
        public string ItemB32;
        [XmlElementAttribute("B33")]
        public string ItemB33;
        /// <summary>
        /// The explicit element name, not the field name, fixes this value's place in the XML.
        /// </summary>
        [XmlElementAttribute("B34")]
        public string ItemB34;
        [XmlElementAttribute("B35")]
        public string ItemB35;
        [XmlElementAttribute("B36")]
        public string ItemB36;
        [XmlElementAttribute("B37")]
        public string ItemB37;
        [XmlElementAttribute("B38")]
        public string ItemB38;
        [XmlElementAttribute("B39")]
        public string ItemB39;
        [XmlElementAttribute("B40")]
        public string ItemB40;
        [XmlElementAttribute("B41")]
        public string ItemB41;
        [XmlElementAttribute("B42")]
        public string ItemB42;
        [XmlElementAttribute("B43")]
        public string ItemB43;
        [XmlElementAttribute("B44")]
        public string ItemB44;
        [XmlElementAttribute("B45")]
        public string ItemB45;
        /// <summary>
        /// Deserialization leaves any B field whose element is missing from the input as null.
        /// </summary>
        [XmlElementAttribute("B46")]
        public string ItemB46;
        [XmlElementAttribute("B47")]
        public string ItemB47;
        [XmlElementAttribute("B48")]
        public string ItemB48;
        [XmlElementAttribute("B49")]
        public string ItemB49;
        [XmlElementAttribute("B50")]
        public string ItemB50;
        [XmlElementAttribute("B51")]
        public string ItemB51;
        [XmlElementAttribute("B52")]
        public string ItemB52;
        [XmlElementAttribute("B53")]
        public string ItemB53;
        [XmlElementAttribute("B54")]
        public string ItemB54;
        [XmlElementAttribute("B55")]
        public string ItemB55;
        [XmlElementAttribute("B56")]
        public string ItemB56;
        [XmlElementAttribute("B57")]
        public string ItemB57;
        /// <summary>
        /// B58 is the last child element written inside ZcfzbRow.
        /// </summary>
        [XmlElementAttribute("B58")]
        public string ItemB58;
    }
    /// <summary>
    /// Carries the same elements as ProfitStatementHead except for the period, which here is SSRQ
    /// through PeriodDate. Every field has an explicit element name, so renaming a field leaves the
    /// XML unchanged.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class BalanceSheetHead
    {
        /// <summary>
        /// 会计报表附表代码
        /// </summary>
        [XmlElementAttribute("FBDM")]
        public string FormCode;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElementAttribute("NSRNM")]
        public string TaxpayerName;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElementAttribute("NSRSBH")]
        public string TaxpayerId;
        /// <summary>
        /// 编制单位
        /// </summary>
        [XmlElementAttribute("BZDW")]
        public string ReportingUnit;
        /// <summary>
        /// 主管部门
        /// </summary>
        [XmlElementAttribute("ZGBM")]
        public string SupervisorDept;
        /// <summary>
        /// 所属日期
        /// </summary>
        [XmlElementAttribute("SSRQ")]
        public string PeriodDate;
    }
    /// <summary>
    /// Pairs the balance-sheet head with its single row, written as ZcfzbHead and ZcfzbRow inside
    /// the ZCFZB element.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class BalanceSheetSection
    {
        /// <summary>
        /// 资产负债表
        /// </summary>
        [XmlElementAttribute("ZcfzbHead")]
        public BalanceSheetHead BalanceHeader;
        /// <summary>
        /// A single row object rather than an array, so the whole balance sheet is one ZcfzbRow
        /// element.
        /// </summary>
        [XmlElementAttribute("ZcfzbRow")]
        public BalanceSheetRow BalanceRow;
    }
    /// <summary>
    /// Body of the Kjbb report, written as ZCFZB followed by SYB. Either section may be null, and
    /// then its element does not appear at all.
    /// </summary>
    [XmlTypeAttribute(Namespace = "")]
    public class AccountingReportBody
    {
        /// <summary>
        /// 资产负债表
        /// </summary>
        [XmlElementAttribute("ZCFZB")]
        public BalanceSheetSection BalanceSheet;
        /// <summary>
        /// 损益表
        /// </summary>
        [XmlElementAttribute("SYB")]
        public ProfitStatementSection ProfitStatement;
    }
}
