/*
 * Maps the body of the FB206 XML document onto plain classes for System.Xml.Serialization.
 * FB206Body is the body's root and holds one member per section. Each section is either a single
 * row, or a head plus a wrapped array of rows. XmlSerializer matches each public field to a child
 * element of the same name and writes the fields in declaration order. Every leaf field in the row
 * classes here is a string, so values keep the exact text of the document and nothing is parsed. A
 * missing element leaves its field null on reading, and a null field is left out on writing.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Flat row of string fields. Each field reads and writes one child element named exactly as
    /// declared.
    /// </summary>
    public class FB206BodyDataB4FB044Row
    {
/// <summary>
/// Unqualified writes the element name with no namespace prefix, even when the enclosing document
/// declares a default namespace.
/// </summary>
[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string XXH;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string XMMC;

/// <summary>
/// Each field maps to its own element. An empty element reads as an empty string and a missing one
/// as null, so code using these values must handle both cases.
/// </summary>
[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string FWYT;

/// <summary>
/// Unlike FWYT beside it, this field has no Form setting, so it takes the serializer's default
/// form. Its output differs from its neighbours only when a namespace is in effect.
/// </summary>
public string FWYT_MC;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string SKZSFS_DM;

/// <summary>
/// Same default form as FWYT_MC, next to the Unqualified SKZSFS_DM above it.
/// </summary>
public string SKZSFS_MC;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string XMPZSJ;

/// <summary>
/// Kept as text, so the value keeps whatever digits, separators and decimals the document holds.
/// Any arithmetic must parse it first and must allow for null.
/// </summary>
[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string XMTZZE_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string TDMJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string JZMJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string KSJZMJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string XSSR;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string TDCB_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string QQGCF;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string JZAZGCF;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string GGPTSSF;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string KFJJFY;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJZXSMJ;

/// <summary>
/// From here on, several fields come in pairs that differ only by the prefixes BN and DN. Each is a
/// separate element, and nothing in this class ties their values together.
/// </summary>
[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string BNXSMJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string DNXSMJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string BNYSK;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string DNYSK;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string BNQMXSJG;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string DNQMXSJG;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string BNLJYNYYS_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string BNLJYJYYS_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJJTDZZS_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string HSQJTDZZS_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string KFCB_JE;

/// <summary>
/// TDCB and TDCB_JE are distinct elements, because the serializer treats the _JE suffix as part of
/// the name. Both can appear in the same row.
/// </summary>
[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string TDCB;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string KFJJ_JE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJYYS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJTDZZS;

    }

    /// <summary>
    /// Section made of a head followed by a wrapped list of rows.
    /// </summary>
    public class FB206BodyDataB2FB042
    {
        public YysFBDataHead DataHead;
        /// <summary>
        /// Rows sit inside a DataRows wrapper and must be named FB208Row; children with any other
        /// name are not read into the array. A missing wrapper leaves DataRows null, while an empty
        /// wrapper gives an array of length zero.
        /// </summary>
        [XmlArrayItem("FB208Row")]
        public FB206BodyDataB2FB042Row[] DataRows;
    }

    /// <summary>
    /// One entry of the DataRows list above. Each field here is one child element of an FB208Row
    /// element.
    /// </summary>
    public class FB206BodyDataB2FB042Row
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CP_DM;

        /// <summary>
        /// No Form setting, unlike CP_DM before it, so this field follows the serializer's default
        /// form.
        /// </summary>
        public string CP_MC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW_DM;

        /// <summary>
        /// From here to the end, fields come in BQ and SN pairs with matching suffixes. Each member
        /// of a pair is written as its own element, in this declared order.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQCCPKC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQCCPKC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPCL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPCL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPXL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPXL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPXSJG;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPXSJG;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCKCPXL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCKCPXL;

        /// <summary>
        /// Amounts stay as strings. Summing them across rows means parsing each one and deciding
        /// what to do with null or empty values.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQXSSR_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNXSSR_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPXSLR;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPXSLR;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZJCL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNZJCL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZJRG;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNZJRG;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZZFY;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNZZFY;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJSXS_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJSXS_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCJJZSE_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCJJZSE_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCLJZSE_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCLJZSE_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYNZYSE_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNYNZYSE_JE;

    }

    /// <summary>
    /// Section with a head and a single row element instead of a list.
    /// </summary>
    public class FB206BodyDataxxcjbXxcjb
    {
        public YysFBDataHead DataHead;

        /// <summary>
        /// Read from an element named XxcjbRow. If that element is absent the field stays null, so
        /// callers must check it before reading any value.
        /// </summary>
        public FB206BodyDataxxcjbXxcjbRow XxcjbRow;
    }

    /// <summary>
    /// Flat row whose fields mostly pair a DY- or JDLJ-prefixed field with an SNTQ-prefixed partner
    /// that has the same suffix.
    /// </summary>
    public class FB206BodyDataxxcjbXxcjbRow
    {


        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYNSPGBJSK;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQNSPGBJSK;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYZCZJBJSK;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQZCZJBJSK;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJJKHJZZS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJJKHJZZS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJJKHJXFS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJJKHJXFS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJGS_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJGS_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYSJCKTS_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQSJCKTS_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJQS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJQS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJGDZYS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJGDZYS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJYYS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJYYS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJSBJJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJSBJJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJQTSF;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJQTSF;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYDLXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQDLXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYMTXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQMTXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYSZYXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQSZYXFL;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYTDGZMJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQTDGZMJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYTDGZCJJE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQTDGZCJJE;

        /// <summary>
        /// This run of fields, through SNTQPJFDSBLYXS, has no Form setting. It uses the
        /// serializer's default form rather than Unqualified like the fields before and after it.
        /// </summary>
        public string DYTRQXFL;

        public string SNTQTRQXFL;

        public string DYYYCGL;

        public string SNTQYYCGL;

        public string DYYYCGPJJG;

        public string SNTQYYCGPJJG;

        public string DYZJRL;

        public string SNTQZJRL;

        public string DYJZTS;

        public string SNTQJZTS;

        public string DYPJFDSBLYXS;

        public string SNTQPJFDSBLYXS;

        /// <summary>
        /// JDLJ-prefixed fields pair with SNTQ-prefixed partners, in the same way as the DY fields
        /// above.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJGDZCTZWC_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQGDZCTZWC_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJXZGDZC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQXZGDZC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJJTZJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQJTZJ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJPJZGRS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQPJZGRS;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJWZGZFDXC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQWZGZFDXC;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJSJZFGZGDGZ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQSJZFGZGDGZ;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYZZSWGKDKGDZC_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQZZSWGKDKGDZC_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJFSYSFY_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQFSYSFY_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJGYZCZ_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQGYZCZ_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJQYZJZ_JE;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQQYZJZ_JE;

        /// <summary>
        /// From here to the end of the row, no field has a Form setting. These eight fields are
        /// grouped by the prefixes YCL and KCSP, each with the suffixes BNQCS, BNQMS, SNQCS and
        /// SNTQQMS.
        /// </summary>
        public string YCLBNQCS;

        public string YCLBNQMS;

        public string YCLSNQCS;

        public string YCLSNTQQMS;

        public string KCSPBNQCS;

        public string KCSPBNQMS;

        public string KCSPSNQCS;

        public string KCSPSNTQQMS;

        /// <summary>
        /// The last group pairs a DYBQ prefix with SNTQBQ and, like the block above, uses the
        /// default form.
        /// </summary>
        public string DYBQZFTXQSYF;

        public string SNTQBQZFTXQSYF;

        public string DYBQZFGXLXHL;

        public string SNTQBQZFGXLXHL;

        public string DYBQFSYFFYZC;

        public string SNTQBQFSYFFYZC;

        public string DYBQFSDJWTZE;

        public string SNTQBQFSDJWTZE;

    }

    /// <summary>
    /// Row type for the Datazb array in FB206Body; each instance is one ZbRow element.
    /// </summary>
    public class FB206BodyDatazbZbRow
    {
/// <summary>
/// Values are not checked on reading, so any string, including an empty one, survives a read and
/// write unchanged.
/// </summary>
[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string NSRNBM;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string SSRQS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string SSRQZ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string NSRSBM;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string ZGBM;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string JTGSQK;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string QYCWHSFS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string ZZSJNFS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string XFSJNFS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YYSJNFS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string QYSDSJNFS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string QYSDSYHZC;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string GMYSGYQY;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string QYGM;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string LRZE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string NLJJTZJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string NLJWZGZFXC;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJBNZYYWSR;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJYJGNSSHJ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJSJZZSE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJSJYYSE;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJSJXFS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJSJQYSDS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YJSJGRSDS;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string ZXQYKJZDHZZ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string ZJGCWBSLX;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string YYSGZZSYSFWLX;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string ZBQYBZ;

/// <summary>
/// The only field in this row without a Form setting, so it takes the serializer's default form.
/// </summary>
public string ZLXXXCYDM;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string ZYTZFSSGJHDQ;

[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
public string QYSDSSBZQ;

    }

    /// <summary>
    /// Root of the body. Its members are written in this declared order, from Datazb first to
    /// Datashqkmxb last, and any member left null is left out.
    /// </summary>
    public class FB206Body
    {

        /// <summary>
        /// Written as a Datazb wrapper holding one ZbRow child per array entry, with neither
        /// element carrying a namespace prefix. IsNullable=false means entries are not marked with
        /// xsi:nil.
        /// </summary>
        [XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("ZbRow", typeof(FB206BodyDatazbZbRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public FB206BodyDatazbZbRow[] Datazb;

        /// <summary>
        /// A single section object, not an array.
        /// </summary>
        public FB206BodyDataxxcjbXxcjb Dataxxcjb;

        /// <summary>
        /// Its rows use FB208Row item elements, as set on FB206BodyDataB2FB042.
        /// </summary>
        public FB206BodyDataB2FB042 DataB2;

        /// <summary>
        /// These four members take their inner layout from their own types. The field names here
        /// set only the wrapper element names, DataB4 to DataB7.
        /// </summary>
        public ScheduleFourData DataB4;

        public ScheduleFiveData DataB5;

        public ScheduleSixData DataB6;

        public ScheduleSevenData DataB7;

        /// <summary>
        /// The field, its type and its element all share the name Datashqkmxb.
        /// </summary>
        public Datashqkmxb Datashqkmxb;
    }

    public class Datashqkmxb
    {
        public FBDataHead DataHead;
        /// <summary>
        /// Items under the DataRows wrapper must be named ShqkmxbRow.
        /// </summary>
        [XmlArrayItem("ShqkmxbRow")]
        public ShqkmxbRow[] DataRows;
    }

    /// <summary>
    /// Four string fields, written as elements in declared order. None of them has a Form setting.
    /// </summary>
    public class ShqkmxbRow
    {
        public string SBBDM;
        public string BH;
        public string SHTAG;
        public string SHQKSM;

    }
}
