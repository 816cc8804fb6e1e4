/*
 * Maps a second Kjbb accounting-report layout and moves it to and from a file the same way as the
 * FB661 report class. Kjbb holds Head, Body and CASign; Serial writes gb2312 XML and DeSerial
 * casts the shared helper's result back to Kjbb. Next to it sit a header type and profit-statement
 * section types whose row is narrower than FB661's. Most fields here carry no explicit element
 * name, so the field name itself is the XML element name, and renaming a field changes the format.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07.FB691
{
    /// <summary>
    /// Same root name and namespace settings as the FB661 report class, so a file's root element
    /// does not reveal which of the two layouts it follows.
    /// </summary>
    [XmlRootAttribute("Kjbb", Namespace = "", IsNullable = false)]
    public class Kjbb
    {
        /// <summary>
        /// Uses this namespace's KjbbHead, whose element names match the FB661 header's one for
        /// one.
        /// </summary>
        public KjbbHead Head;
        /// <summary>
        /// Written as a Body element of type AccountingReportBody691, and omitted when null.
        /// </summary>
        public AccountingReportBody691 Body;
        /// <summary>
        /// Written as a CASign element, or left out when null.
        /// </summary>
        public CASign CASign;
        /// <summary>
        /// Follows the same steps as the FB661 Serial: create or overwrite filename, write gb2312
        /// XML with no namespace declarations on the root, and close the writer even when
        /// serializing fails.
        /// </summary>
        public void Serial(string filename)
        {
            // Stays null if opening the file fails, so the finally block has nothing to close.
            TextWriter writer = null;
            try
            {
                // Serializes as the runtime type, so a subclass's extra members are included.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                // Truncates any existing file, and the XML declaration will name gb2312. On .NET
                // Core and later the code-pages encoding provider must be registered for this
                // encoding to be found.
                writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                // Suppresses the default xsi and xsd namespace declarations on the root.
                xmlns.Add("", "");
                serializer.Serialize(writer, this, xmlns);

            }
            finally
            {

                // Flushes and releases the file; a failure part way through still leaves a
                // truncated, partial file.
                if (writer != null) writer.Close();
            }
        }
        /// <summary>
        /// Returns null in dataobject when the helper's result is null or not a Kjbb, because the
        /// as cast never throws.
        /// </summary>
        public static void DeSerial(string fileName, out Kjbb dataobject)
        {
            dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(Kjbb)) as Kjbb;
        }
    }
    /// <summary>
    /// Header whose field names double as element names. All twelve are unqualified, so none
    /// carries a namespace prefix. The resulting sequence, NSRSBH, NSRMC, SBBDM through SE, is
    /// identical to the FB661 header's, so both produce the same header XML.
    /// </summary>
    public class KjbbHead
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
        /// <summary>
        /// 申报表代码
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;
        /// <summary>
        /// 申报表名称
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;
        /// <summary>
        /// 申报表类型
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;
        /// <summary>
        /// 申报年月
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;
        /// <summary>
        /// 所属期始
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;
        /// <summary>
        /// 所属期止
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;
        /// <summary>
        /// 申报日期
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;
        /// <summary>
        /// 征收项目代码
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;
        /// <summary>
        /// 征收项目名称
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;
        /// <summary>
        /// 申报税款金额固定串
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }
    /// <summary>
    /// Profit-statement row in groups of five: row number, item, year to date, a combined
    /// month-or-quarter amount and prior year. An falls in group (n-1)/5 at slot (n-1)%5, counted
    /// from zero. For A14, 13/5 is 2 and 13%5 is 3, so it is the combined amount of the third
    /// group. The last group ends at A24, its fourth slot. Compared with FB661's six columns, month
    /// and quarter share a single column here.
    /// </summary>
    public class KjbbBodyLRBLrbRow
    {
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A1;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A2;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A3;
        /// <summary>
        /// 本月金额/本季累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A4;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A5;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A6;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A7;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A8;
        /// <summary>
        /// 本月金额/本季累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A9;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A10;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A11;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A12;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A13;
        /// <summary>
        /// 本月金额/本季累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A14;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A15;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A16;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A17;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A18;
        /// <summary>
        /// 本月金额/本季累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A19;
        /// <summary>
        /// 上年金额
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A20;
        /// <summary>
        /// 行次
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A21;
        /// <summary>
        /// 项目
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A22;
        /// <summary>
        /// 本年累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A23;
        /// <summary>
        /// 本月金额/本季累计
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string A24;
        /// <summary>
        /// B1 to B24 match the A fields in count and carry no description. Each element name equals
        /// its field name, and a null value is omitted.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B1;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B2;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B3;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B4;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B5;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B6;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B7;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B8;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B9;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B10;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B11;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B12;
        /// <summary>
        /// Because the element name comes from the field name, renaming this field would rename its
        /// XML element.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B13;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B14;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B15;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B16;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B17;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B18;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B19;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B20;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B21;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B22;
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B23;
        /// <summary>
        /// B24 is the last child element written inside SybRow.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string B24;
    }

    /// <summary>
    /// Produces the head elements FBDM, NSRNM, NSRSBH, BZDW, ZGBM and SSNY. These are the same
    /// names FB661's ProfitStatementHead produces, there through explicit attributes and here
    /// through the field names.
    /// </summary>
    public class KjbbBodyLRBLrbHead
    {
        /// <summary>
        /// 会计报表附表代码
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <summary>
        /// 编制单位
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZDW;
        /// <summary>
        /// 主管部门
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZGBM;
        /// <summary>
        /// 所属年月
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSNY;
    }
    /// <summary>
    /// The explicit names SybHead and SybRow override the Lrb field names and match the FB661
    /// profit section's elements. The row inside, however, has 24 A and 24 B fields rather than 34
    /// of each.
    /// </summary>
    public class KjbbBodyLRB
    {
        /// <summary>
        /// 损益表
        /// </summary>
        [XmlElementAttribute("SybHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KjbbBodyLRBLrbHead LrbHead;
        /// <summary>
        /// One row object per section, written as a single SybRow element and omitted when null.
        /// </summary>
        [XmlElementAttribute("SybRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KjbbBodyLRBLrbRow LrbRow;
    }
}
