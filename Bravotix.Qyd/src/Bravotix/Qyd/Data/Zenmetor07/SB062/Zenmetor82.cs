/*
 * Defines the XML document for the SB062 return and the two methods that write it to a file and
 * read it back. XfsxqcSB is the root element. It holds Head, Body and CASign, and Body gathers a
 * taxpayer head, detail rows, a single summary row, the FB069 schedule and the deduction schedule
 * borrowed from SB061. Serial writes the whole tree as gb2312 text with no namespace declarations,
 * and DeSerial hands reading to StaticLib and casts the result. SummaryRow, SummarySection and
 * DetailSection share names with SB061 types but are separate classes in this namespace. All data
 * fields are strings.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Data.Zenmetor07.SB062 {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute ("XfsxqcSB", Namespace="", IsNullable=false)]
    public class XfsxqcSB {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Head", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsxqcSBHead Head;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Body", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsxqcSBBody Body;

        /// <remarks/>
		public CASign CASign;

        /// <summary>
        /// Serialize self to file
        /// </summary>
        /// <param name="filename">filename of output file.</param>
        public void Serial(string filename) {
			// The writer is declared before the try block so that the finally block can reach it.
			// Starting at null lets finally tell whether the file was ever opened.
			TextWriter reviewStreamWriter = null;
			// Everything that can throw after this point, including the encoding lookup and
			// opening the file, is covered by the finally that closes the writer.
			try {
				// The serializer is built from the runtime type on every call. A derived instance
				// is therefore written with its own type's layout, and each call pays the
				// construction cost.
				XmlSerializer serializer = new XmlSerializer (this.GetType ());
				// Passing false overwrites an existing file instead of appending to it. The gb2312
				// encoding sets the bytes written and the encoding named in the XML declaration.
				// Encoding.GetEncoding runs before the file is opened, so if it throws, no file is
				// touched and the writer stays null.
				reviewStreamWriter = new StreamWriter (filename, false, Encoding.GetEncoding ("gb2312")); 
				// An XmlSerializerNamespaces with only the empty prefix mapping replaces the
				// default set.
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces ();
				// Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
				// its default xsi and xsd declarations to the root element, so the root is written
				// as a bare XfsxqcSB.
				ns.Add ("", "");
				// Writes the whole object graph in one pass. Reference members that are null are
				// omitted rather than written as empty elements.
				serializer.Serialize (reviewStreamWriter, this, ns);
			} finally {
				// Close flushes and releases the file. Because it sits in finally, it also runs
				// when Serialize throws, which can leave a partly written file on disk.
				if (reviewStreamWriter != null)
					reviewStreamWriter.Close ();
			}
		}

        /// <summary>
        /// Deserialize the file to a ReturnDocument object.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dataobject">The object deserialized</param>
        public static void DeSerial (string fileName, out XfsxqcSB dataobject) {
            // The `as` cast turns a result of any other type into null instead of throwing.
            // Callers must therefore check dataobject for null, and the out parameter is assigned
            // on every path that returns.
            dataobject = StaticLib.DeSerialize(fileName, typeof (XfsxqcSB)) as XfsxqcSB; 
        }
    }
    

    /// <remarks/>
    public class XfsxqcSBHead {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <remarks/>
    public class DetailRow2 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YNSE;
    }

    /// <remarks/>
    public class SummaryRow {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZYKCSE;//XX本期分摊的增值税周转金

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQTKCSE;//XX本期分摊的其他扣除金额
		
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJMSE;//本期减免税额
 
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCWJSE;//期初未缴税额

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJNQQYNSE;//本期减免缓缴欠缴税额

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJSE;//本期已缴税额

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYBTSE;//本期已办理退税额

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMWJSE;//期末未缴税额

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSJYNSE;//本期应实缴纳税额
    }

    /// <remarks/>
    public class SummarySection {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatazbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SummaryRow zbRow;
    }


    /// <remarks/>
    public class DetailSection {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatamxRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetailRow2[] mxRow;
    }


    /// <remarks/>
    public class XfsxqcSBBodyDataHead {
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;

        /// <summary>
        /// 纳税人识别号【.net 注意大小写】
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        /// <summary>
        /// 税务管理码
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;

        /// <summary>
        /// 经济类型
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;

        /// <summary>
        /// 注册类型
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DH;
        /// <summary>
        /// 会计年度
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSHLND;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSSCJYRQ;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBR;

        /// <summary>
        /// 代理申报人
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DLSBR;
        /// <summary>
        /// 财务负责人
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
    }

    /// <remarks/>
    /// <summary>
    /// Maps to FB069 Data.
    /// </summary>
    public class XfsxqcSBBodyDataFB069DataHead
    {
        /// <summary>
        /// The FB069 head has five plain string fields. With no explicit names, each element name
        /// is the field name as spelled.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;
        /// <summary>
        /// SKSSQS and SKSSQZ form a start and end pair. The SB061 heads use a single SKSSQ instead,
        /// so the two layouts differ here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQS;
        /// <summary>
        /// SKSSQZ is the second half of the pair and is written independently. No check ties it to
        /// SKSSQS.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQZ;
        /// <summary>
        /// TBRQ is kept as free text and written exactly as assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;
        /// <summary>
        /// NSRMC must match the incoming element name exactly, because XmlSerializer matches by
        /// name and case, and a mismatch leaves the field null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    /// <remarks/>
    public class XfsxqcSBBodyDataFB069DataRowsFB069Row
    {
        /// <summary>
        /// 明细序号
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MXXH;
        /// <summary>
        /// 征收品目代码 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        /// <summary>
        /// 征收品目名称 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        /// <summary>
        /// 生产数量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SCSL;
        /// <summary>
        /// 销售数量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;
        /// <summary>
        /// 委托加工已计税销售数量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WTJGZJXSSL;
        /// <summary>
        /// 委托加工已计税销售额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WTJGZJXSE;
        /// <summary>
        /// 出口免税销售数量 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CKMSXSSL;
        /// <summary>
        /// 出口免税销售额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CKMSXSE;
    }

    /// <remarks/>
    /// <summary>
    /// Maps to FB069.
    /// </summary>
    public class XfsxqcSBBodyDataFB069
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsxqcSBBodyDataFB069DataHead DataHead;
        /// <summary>
        /// Each of the items represents a FB069 row.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB069Row", typeof(XfsxqcSBBodyDataFB069DataRowsFB069Row), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute("DataRows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsxqcSBBodyDataFB069DataRowsFB069Row[] DataRows;
    }

    /// <remarks/>
    public class XfsxqcSBBody {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsxqcSBBodyDataHead DataHead;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Datamx", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetailSection Datamx;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Datazb", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SummarySection Datazb;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataFB069", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsxqcSBBodyDataFB069 DataFB069;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataFBJM")]
        public SB061.Deduction Deduction;
    }
}
