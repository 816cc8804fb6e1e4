/*
 * Maps the QysdsydnssbA document for XmlSerializer: a root with a Head of filing fields, a Body
 * and a CASign. The Body holds a data head, a DataZb group of four summary rows and a DataFPB
 * table. It also holds two information blocks that share one row type, a notice number, a repeated
 * FixedAssetDepreciation list and two further tables. Every value is a string, so formatting and
 * any cross-field sums are left to whoever fills the objects. Element names come from attributes
 * where given and otherwise from field names, so several types never appear by name in the XML.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB056
{
    using System.Xml.Serialization;

    /// <summary>
    /// XmlRoot names the root QysdsydnssbA with an empty namespace. Its child elements are named
    /// Head, Body and CASign after the fields.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QysdsydnssbA", Namespace = "", IsNullable = false)]
    public class QysdsydnssbA
    {
        public QysdsydnssbAHead Head;

        public QysdsydnssbABody Body;

        public CASign CASign;
    }

    /// <summary>
    /// These element names match the SB055 YhsHead. Each is named after its field, because the
    /// attribute sets only Form.
    /// </summary>
    public class QysdsydnssbAHead
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBBLX;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBNY;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQS;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SSQZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SBRQ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// This type carries the same fields and element names as YhsBodyDataHead in SB055, but it is a
    /// separate type, so a change to one is not picked up by the other.
    /// </summary>
    public class BodyDataHead
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZHJ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
    }

    /// <summary>
    /// The table is written as a DataHead element plus a DataRows wrapper holding one FPBRow
    /// element per item. The element for the whole table is named by the field that holds it,
    /// DataFPB in QysdsydnssbABody, not by this class.
    /// </summary>
    public class FPB
    {
        public QysdsydnssbABodyDataRowsDataHead DataHead;

        [System.Xml.Serialization.XmlArrayItemAttribute("FPBRow")]
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QysdsydnssbABodyDataRowsFPBRow[] DataRows;


    }

    /// <summary>
    /// These fields have no attributes, so every element is named exactly as its field. FPBL, FPSE
    /// and the totals are plain strings, and no relation between them is enforced here.
    /// </summary>
    public class QysdsydnssbABodyDataRowsFPBRow
    {
        public string NSRSBM;

        public string JGMC;

        public string SRZE;

        public string GZZE;

        public string ZCZE;

        public string SXHJ;

        public string FPBL;

        public string FPSE;

        public string YNSDSE;

        public string ZJGFTSDSE;

        public string ZJGCZJZFPSDSE;

        public string ZFJGBZ;

        public string FZJGLX;

        public string FZJGLXMC;
    }

    /// <summary>
    /// Unlike the SB054 DataHead, this head has no NSRNM field, so an NSRNM element under an FPB
    /// data head is ignored on read.
    /// </summary>
    public class QysdsydnssbABodyDataRowsDataHead
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    public class CumulativeTaxPayable
    {
        /// <summary>
        /// XmlText makes Value the text content of the enclosing element instead of a child
        /// element, so the element holds the bare value with no inner tag.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    /// <summary>
    /// Each element name is the field name with an LJ prefix. CurrentPeriodDeclaration lists the
    /// same suffixes in the same order with a BQ prefix, so the two rows line up field for field.
    /// </summary>
    public class QysdsydnssbABodyDataRowsLjsbs
    {
        public string ZSPMDM;

        public string LJSRZE;

        public string LJCBFY;

        public string LJLRZE;

        public string LJTDYWJSDYNSSDE;

        public string LJBZSSR;

        public string LJMSSR;

        public string LJJZMZYNSSDE;

        public string LJMBYQNDKS;

        public string LJSJLRE;

        public string LJSL;

        public string LJYNSDSE;

        public string LJJMSDSE;

        public string LJXXWLQYJMSDSE;

        public string LJYJSDSE;

        public string LJTDYWYJSDSE;

        public string LJYBTSE;

        public string LJYQNDDJZBQDJSDSE;

        public string LJBQSJYBTSDSE;

        public string LJSNDYNSSDE;

        public string LJBYYNSSDE;

        public string LJBYSL;

        public string LJBYYNSDSE;

        public string LJBYXXWLQYJMSDSE;

        public string LJBYSJYNSDSE;

        public string LJBYQDYJSDSE;

        public string LJZJGFTSDSE;

        public string LJZYCZJZFPSKSDSE;

        public string LJFZJGFTSDSE;

        public string LJZJGDLSCJYBMYFTSDSE;

        public string LJZJGYCXFZJGYFTSDSE;

        public string LJFPBL;

        public string LJFPSDSE;

        public string LJGDZCJSZJTJE;

        public string LJJMSDSE23;

        public string LJSFXXWL;
    }

    /// <summary>
    /// Each element name is BQ followed by the same suffix as in the LJ row. Where the suffix
    /// itself starts with BQ, this gives doubled names such as BQBQSJYBTSDSE, and the XML uses that
    /// exact field name.
    /// </summary>
    public class CurrentPeriodDeclaration
    {
        public string ZSPMDM;

        public string BQSRZE;

        public string BQCBFY;

        public string BQLRZE;

        public string BQTDYWJSDYNSSDE;

        public string BQBZSSR;

        public string BQMSSR;

        public string BQJZMZYNSSDE;

        public string BQMBYQNDKS;

        public string BQSJLRE;

        public string BQSL;

        public string BQYNSDSE;

        public string BQJMSDSE;

        public string BQXXWLQYJMSDSE;

        public string BQYJSDSE;

        public string BQTDYWYJSDSE;

        public string BQYBTSE;

        public string BQYQNDDJZBQDJSDSE;

        public string BQBQSJYBTSDSE;

        public string BQSNDYNSSDE;

        public string BQBYYNSSDE;

        public string BQBYSL;

        public string BQBYYNSDSE;

        public string BQBYXXWLQYJMSDSE;

        public string BQBYSJYNSDSE;

        public string BQBYQDYJSDSE;

        public string BQZJGFTSDSE;

        public string BQZYCZJZFPSKSDSE;


        public string BQFZJGFTSDSE;

        public string BQZJGDLSCJYBMYFTSDSE;

        public string BQZJGYCXFZJGYFTSDSE;

        public string BQFPBL;

        public string BQFPSDSE;

        public string BQGDZCJSZJTJE;

        public string BQJMSDSE23;

        public string BQSFXXWL;
    }

    /// <summary>
    /// This row uses the QTBQ prefix and carries only the suffixes from SRZE through BQSJYBTSDSE.
    /// It stops before SNDYNSSDE and the later fields of the main rows, so those values have no
    /// place in the Qt blocks.
    /// </summary>
    public class OtherCurrentPeriodRow
    {
        public string ZSPMDM;

        public string QTBQSRZE;

        public string QTBQCBFY;

        public string QTBQLRZE;

        public string QTBQTDYWJSDYNSSDE;

        public string QTBQBZSSR;

        public string QTBQMSSR;

        public string QTBQJZMZYNSSDE;

        public string QTBQMBYQNDKS;

        public string QTBQSJLRE;

        public string QTBQSL;

        public string QTBQYNSDSE;

        public string QTBQJMSDSE;

        public string QTBQXXWLQYJMSDSE;

        public string QTBQYJSDSE;

        public string QTBQTDYWYJSDSE;

        public string QTBQYBTSE;

        public string QTBQYQNDDJZBQDJSDSE;

        public string QTBQBQSJYBTSDSE;
    }

    /// <summary>
    /// This row mirrors OtherCurrentPeriodRow field for field, with a QTLJ prefix instead of QTBQ.
    /// </summary>
    public class OtherCumulativeRow
    {
        public string ZSPMDM;

        public string QTLJSRZE;

        public string QTLJCBFY;

        public string QTLJLRZE;

        public string QTLJTDYWJSDYNSSDE;

        public string QTLJBZSSR;

        public string QTLJMSSR;

        public string QTLJJZMZYNSSDE;

        public string QTLJMBYQNDKS;

        public string QTLJSJLRE;

        public string QTLJSL;

        public string QTLJYNSDSE;

        public string QTLJJMSDSE;

        public string QTLJXXWLQYJMSDSE;

        public string QTLJYJSDSE;

        public string QTLJTDYWYJSDSE;

        public string QTLJYBTSE;

        public string QTLJYQNDDJZBQDJSDSE;

        public string QTLJBQSJYBTSDSE;
    }

    /// <summary>
    /// The four elements are named Bqsbs, Ljsbs, QtBqsbs and QtLjsbs after the fields, so type
    /// names such as CurrentPeriodDeclaration never appear in the XML. Any of the four left null is
    /// omitted on write.
    /// </summary>
    public class QysdsydnssbABodyDataRows
    {
        public CurrentPeriodDeclaration Bqsbs;

        public QysdsydnssbABodyDataRowsLjsbs Ljsbs;

        public OtherCurrentPeriodRow QtBqsbs;

        public OtherCumulativeRow QtLjsbs;
    }

    public class QysdsydnssbABody
    {
        /// <summary>
        /// DataHead, DataZb and DataFPB have no attributes, so their elements take these field
        /// names.
        /// </summary>
        public BodyDataHead DataHead;

        public QysdsydnssbABodyDataRows DataZb;

        public FPB DataFPB;


        /// <summary>
        /// Xxwlxxb and XxwlxxbNew are separate optional elements. Nothing here ties them together,
        /// so a document may carry either, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Xxwlxxb")]
        public Xxwlxxb Xxwlxxb;

        [System.Xml.Serialization.XmlElementAttribute("XxwlxxbNew")]
        public XxwlxxbNew XxwlxxbNew;

        /// <summary>
        /// The element is named JMWSH even though the field is ExemptionNotice, and its single
        /// child is WSH.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("JMWSH")]
        public ExemptionNoticeNo ExemptionNotice;

        /// <summary>
        /// XmlElement on an array flattens it: each item becomes a sibling GDZCJSZJ element
        /// directly under Body, with no wrapper. For example, three items write three consecutive
        /// GDZCJSZJ elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("GDZCJSZJ")]
        public FixedAssetDepreciation[] GDZCJSZJ;

        /// <summary>
        /// DataFB1 and DataFB3 are the element names; the IncomeDeduction and TaxDeduction field
        /// and type names are not written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataFB1")]
        public IncomeDeduction IncomeDeduction;

        [System.Xml.Serialization.XmlElementAttribute("DataFB3")]
        public TaxDeduction TaxDeduction;
    }

    public class Xxwlxxb
    {
        public FBDataHead DataHead;

        /// <summary>
        /// The single FB115 row is written under the element name FB115Row.
        /// </summary>
        public FB115 FB115Row;
    }

    public class XxwlxxbNew
    {
        public FBDataHead DataHead;
        /// <summary>
        /// This block reuses the FB115 type but names the element FB119Row, so only the tag tells
        /// the two blocks apart. Any field added to FB115 appears in both.
        /// </summary>
        public FB115 FB119Row;
    }

    /// <summary>
    /// The explicit names here equal the field names, so every element is named as its field
    /// whether or not it carries an attribute.
    /// </summary>
    public class FB115
    {
        [System.Xml.Serialization.XmlElementAttribute("ND")]
        public string ND;

        public string YNSSDE;

        public string CYRS;

        [System.Xml.Serialization.XmlElementAttribute("ZCZE")]
        public string ZCZE;

        public string SSHY;

        [System.Xml.Serialization.XmlElementAttribute("XZJZ")]
        public string XZJZ;

        [System.Xml.Serialization.XmlElementAttribute("QYXB")]
        public string QYXB;

        [System.Xml.Serialization.XmlElementAttribute("FHXXWL")]
        public string FHXXWL;

        [System.Xml.Serialization.XmlElementAttribute("XSXXWL")]
        public string XSXXWL;
    }

    public class ExemptionNoticeNo
    {
        [System.Xml.Serialization.XmlElementAttribute("WSH")]
        public string NoticeNumber;
    }

    /// <summary>
    /// SSSJQ, SSSJZ, SSHY and HJYZ keep their field names as element names, while the other fields
    /// are renamed; for example, HC is written as EWBHXH and XMMC as HMC. When matching a document,
    /// look for the attribute name, not the field name.
    /// </summary>
    public class FixedAssetDepreciation
    {
        public string SSSJQ;

        public string SSSJZ;

        public string SSHY;

        [System.Xml.Serialization.XmlElementAttribute("EWBHXH")]
        public string HC;

        [System.Xml.Serialization.XmlElementAttribute("HMC")]
        public string XMMC;

        [System.Xml.Serialization.XmlElementAttribute("FWJZWYZ")]
        public string FWJZYZ;

        [System.Xml.Serialization.XmlElementAttribute("FWJZWBQZJKCE")]
        public string FWJZBQZJ;

        [System.Xml.Serialization.XmlElementAttribute("FWJZWLJZJKCE")]
        public string FWJZLJZJ;

        [System.Xml.Serialization.XmlElementAttribute("JQSBHQTGDZCYZ")]
        public string JQQTYZ;

        [System.Xml.Serialization.XmlElementAttribute("JQSBHQTGDZCBQZJKCE")]
        public string JQQTBQZJ;

        [System.Xml.Serialization.XmlElementAttribute("JQSBHQTGDZCLJZJKCE")]
        public string JQQTLJZJ;

        public string HJYZ;

        /// <summary>
        /// Five HJ element names end in BQZJE and five end in LJZJKCE. The field names put BQ or LJ
        /// right after HJ instead; for example, HJBQKJZJ is written as HJKJZJEBQZJE and HJLJKJZJ as
        /// HJKJZJELJZJKCE.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("HJKJZJEBQZJE")]
        public string HJBQKJZJ;

        [System.Xml.Serialization.XmlElementAttribute("HJZCZJEBQZJE")]
        public string HJBQZJZCZJ;

        [System.Xml.Serialization.XmlElementAttribute("HJBQZJKCEBQZJE")]
        public string HJBQZJJSZJ;

        [System.Xml.Serialization.XmlElementAttribute("HJNSTZEBQZJE")]
        public string HJBQNSTZ;

        [System.Xml.Serialization.XmlElementAttribute("HJJSZJYHTJEBQZJE")]
        public string HJBQJSZJYH;

        [System.Xml.Serialization.XmlElementAttribute("HJKJZJELJZJKCE")]
        public string HJLJKJZJ;

        [System.Xml.Serialization.XmlElementAttribute("HJZCZJELJZJKCE")]
        public string HJLJZJZCZJ;

        [System.Xml.Serialization.XmlElementAttribute("HJBQZJKCELJZJKCE")]
        public string HJLJZJJSZJ;

        [System.Xml.Serialization.XmlElementAttribute("HJNSTZELJZJKCE")]
        public string HJLJNSTZ;

        [System.Xml.Serialization.XmlElementAttribute("HJJSZJYHTJELJZJKCE")]
        public string HJLJJSZJYH;
    }

    public class IncomeDeduction
    {
        public FBDataHead DataHead;

        /// <summary>
        /// Only XmlArrayItem is set, so the rows are wrapped in an element named
        /// IncomeDeductionRows after the field, with one FB121Row per item. That wrapper sits
        /// inside the DataFB1 element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB121Row")]
        public IncomeDeductionRow[] IncomeDeductionRows;
    }
   

    /// <summary>
    /// Every field has an explicit element name. The QT, QT1, QT2, QT1of4, QT2of4 and QT1of7 to
    /// QT3of7 names keep them distinct, which XmlSerializer requires, because two members mapped to
    /// one element name in a type make it reject the type.
    /// </summary>
    public class IncomeDeductionRow
    {
        [System.Xml.Serialization.XmlElementAttribute("LB")]
        public string Type;

        [System.Xml.Serialization.XmlElementAttribute("HJJE")]
        public string Total;

        [System.Xml.Serialization.XmlElementAttribute("BZSSRJE")]
        public string Nontaxable;

        [System.Xml.Serialization.XmlElementAttribute("MSSRJE")]
        public string IncomeExemption;

        [System.Xml.Serialization.XmlElementAttribute("GZLXSRJE")]
        public string InterestOnStateDebt;

        [System.Xml.Serialization.XmlElementAttribute("DFZFZQLXSRJE")]
        public string InterestOnLocalDebt;

        [System.Xml.Serialization.XmlElementAttribute("FHTJGXHLTZSYJE")]
        public string Dividends;

        [System.Xml.Serialization.XmlElementAttribute("FHTJFYLZZSRJE")]
        public string NPOIncome;

        [System.Xml.Serialization.XmlElementAttribute("ZQTZZMSSRJE")]
        public string FundInvestorIncome;

        [System.Xml.Serialization.XmlElementAttribute("ZQGLRMSSRJE")]
        public string FundManagerIncome;

        [System.Xml.Serialization.XmlElementAttribute("ZGQJFZJJSRJE")]
        public string CDMIncome;

        [System.Xml.Serialization.XmlElementAttribute("CJKXDSRJE")]
        public string AffectedAreaIncome;

        [System.Xml.Serialization.XmlElementAttribute("QT1")]
        public string OtherExemption1;

        [System.Xml.Serialization.XmlElementAttribute("QT2")]
        public string OtherExemption2;

        /// <summary>
        /// This string field shares its name with the IncomeDeduction class but is only written as
        /// JJSRJE.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("JJSRJE")]
        public string IncomeDeduction;

        [System.Xml.Serialization.XmlElementAttribute("ZHZCSCSRJE")]
        public string ResourceProduct;

        [System.Xml.Serialization.XmlElementAttribute("SNLXBFSRJE")]
        public string AgricultureInterest;

        [System.Xml.Serialization.XmlElementAttribute("ZGTLJSZQLXSRJE")]
        public string InterestOnRail;

        [System.Xml.Serialization.XmlElementAttribute("QT")]
        public string OtherIncome;

        [System.Xml.Serialization.XmlElementAttribute("SDJM")]
        public string DeductionActivities;

        [System.Xml.Serialization.XmlElementAttribute("NLMYYSR")]
        public string AgirulctureActiviy;

        [System.Xml.Serialization.XmlElementAttribute("MSXM")]
        public string ExemptedAgicultureActivity;

        [System.Xml.Serialization.XmlElementAttribute("JBZSXM")]
        public string HalvedAgricultureActivity;

        [System.Xml.Serialization.XmlElementAttribute("GJZDFCXM")]
        public string InfrastructureActivity;

        [System.Xml.Serialization.XmlElementAttribute("FHTJHJBHJSXM")]
        public string EnvironmentalActivity;

        [System.Xml.Serialization.XmlElementAttribute("FHTJJSZRXM")]
        public string TechnicalTransferActivity;

        [System.Xml.Serialization.XmlElementAttribute("QJFZJZXM")]
        public string CDMActivity;

        [System.Xml.Serialization.XmlElementAttribute("JNHTNYGLXM")]
        public string EnergySavingActivity;

        [System.Xml.Serialization.XmlElementAttribute("QT1of4")]
        public string OtherActivity1;

        [System.Xml.Serialization.XmlElementAttribute("QT2of4")]
        public string OtherActivity2;

        [System.Xml.Serialization.XmlElementAttribute("XYFFYJJKCJE")]
        public string ResearchExpense;

        [System.Xml.Serialization.XmlElementAttribute("DKYNSSDEJE")]
        public string TaxableIncomeDeduction;

        [System.Xml.Serialization.XmlElementAttribute("QT1of7")]
        public string Other1;

        [System.Xml.Serialization.XmlElementAttribute("QT2of7")]
        public string Other2;

        [System.Xml.Serialization.XmlElementAttribute("QT3of7")]
        public string Other3;
    }

    public class TaxDeduction
    {
        public FBDataHead DataHead;
        
        /// <summary>
        /// The rows are wrapped in a TaxDeductionRows element, named after the field, holding one
        /// FB122Row element per item. QysdsydnssbABody writes this whole table as DataFB3.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB122Row")]
        public TaxDeductionRow[] TaxDeductionRows;
    }
}
