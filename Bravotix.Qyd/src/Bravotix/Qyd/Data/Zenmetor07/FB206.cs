/*
 * Maps a declaration document rooted at ZDSYSB, with Head, Body and CASign elements, plus several
 * schedule blocks that each pair a YysFBDataHead header with an array of rows. In each schedule
 * the DataRows field has only an XmlArrayItem attribute, so the wrapper element keeps the field
 * name DataRows while the item name comes from the attribute, not from the row class. Two row
 * types rename their C# Column fields to XM elements, so code reads Column1 where the XML holds
 * XM1; the other row type names its fields directly. Every value is a string, so no amounts are
 * parsed or checked here.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// This attribute names the root element ZDSYSB instead of naming it after the class. Renaming
    /// DeclarationForm leaves the XML unchanged, while editing the attribute text changes what is
    /// written and expected at the top.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("ZDSYSB")]
    public class DeclarationForm
    {
        /// <summary>
        /// Elements are written as Head, Body, then CASign; a null member is left out.
        /// </summary>
        public FB206Head Head;

        public FB206Body Body;
        /// <summary>
        /// 电子签章
        /// </summary>
        public CASign CASign;

    }

    /// <summary>
    /// Holds the same twelve field names, in the same order, as the Head classes of the FB202 to
    /// FB205 namespaces, so it yields the same element names. None of its fields has an XmlElement
    /// attribute, so each takes the default element form instead of Unqualified.
    /// </summary>
    public class FB206Head
    {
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
    /// Schedule block whose rows use the thirteen-column XM layout; the header is written before
    /// the rows.
    /// </summary>
    public class ScheduleSevenData
    {
        /// <summary>
        /// 报表数据表头
        /// </summary>
        public YysFBDataHead DataHead;

        /// <summary>
        /// With no XmlArray attribute, the wrapper element is DataRows, named after the field, and
        /// each entry is an FB212Row element. A null array writes nothing; an empty array writes an
        /// empty DataRows element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB212Row")]
        public FB206BodyDataB7FB047Row[] DataRows;
    }

    /// <summary>
    /// Generic thirteen-column row: each ColumnN maps to an XMN element, e.g. Column4 is read from
    /// and written to XM4. Renaming a C# field leaves the XML unchanged, while editing an attribute
    /// string changes the element name on both reading and writing.
    /// </summary>
    public class FB206BodyDataB7FB047Row
    {
        [System.Xml.Serialization.XmlElementAttribute("XM1", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column1;

        [System.Xml.Serialization.XmlElementAttribute("XM2", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column2;

        [System.Xml.Serialization.XmlElementAttribute("XM3", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column3;

        [System.Xml.Serialization.XmlElementAttribute("XM4", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column4;

        [System.Xml.Serialization.XmlElementAttribute("XM5", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column5;

        [System.Xml.Serialization.XmlElementAttribute("XM6", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column6;

        [System.Xml.Serialization.XmlElementAttribute("XM7", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column7;

        [System.Xml.Serialization.XmlElementAttribute("XM8", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column8;

        [System.Xml.Serialization.XmlElementAttribute("XM9", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column9;

        [System.Xml.Serialization.XmlElementAttribute("XM10", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column10;

        [System.Xml.Serialization.XmlElementAttribute("XM11", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column11;

        [System.Xml.Serialization.XmlElementAttribute("XM12", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column12;

        /// <summary>
        /// Column13 is the last mapped column. An XM14 or later element in input has no field here
        /// and is skipped when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("XM13", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column13;
    }

    /// <summary>
    /// 税金及附加、营业收入、营业成本及纳税调整减少计算表反馈数据
    /// </summary>
    public class ScheduleSixData
    {
        /// <summary>
        /// 报表数据表头
        /// </summary>
        public YysFBDataHead DataHead;

        /// <summary>
        /// Items are FB207Row elements inside a DataRows wrapper, a name unrelated to the B6FB045
        /// in the row class name. The attribute string is what the XML must match.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB207Row")]
        public FB206BodyDataB6FB045Row[] DataRows;
    }

    /// <summary>
    /// Fields are written under their own C# names, unlike the XM-column rows. After the first four
    /// fields, CP_DM to JLDW_DM, amounts come in pairs sharing a suffix, one prefixed BQ and one
    /// SN, e.g. BQXS_JE then SNXS_JE. Declaration order keeps each pair adjacent in the output.
    /// </summary>
    public class FB206BodyDataB6FB045Row
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CP_DM;

        /// <summary>
        /// No XmlElement attribute; still serialized as a CP_MC element, but with the default
        /// element form rather than Unqualified.
        /// </summary>
        public string CP_MC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW_DM;

        /// <summary>
        /// Like every amount in this row, this value is a string. Any formatting, such as decimal
        /// places, is set by whoever fills the row, and reading keeps the text as found.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQCSP_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQCSP_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQGRSP_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNGRSP_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQXS_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNXS_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCKXS_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCKXS_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQMSP_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQMSP_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQXSSR_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNXSSR_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJZZZSXSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJZZZSXSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJZZSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNYJZZSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJZXFSXSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJZXFSXSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCJJZSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCJJZSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCLJZSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCLJZSE_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJZYYSSR_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJZYYSSR_JE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJYYS_JE;

        /// <summary>
        /// Last pair of the row. The class has no computed members, so any relation between these
        /// amounts, such as one being a total of others, is not checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNYJYYS_JE;
    }

    /// <summary>
    /// Schedule block whose rows use the twenty-eight-column XM layout.
    /// </summary>
    public class ScheduleFiveData
    {
        /// <summary>
        /// 报表数据表头
        /// </summary>
        public YysFBDataHead DataHead;

        /// <summary>
        /// Items are FB210Row elements inside a DataRows wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB210Row")]
        public FB206BodyDataB5FB046Row[] DataRows;
    }

    /// <summary>
    /// Same XM mapping as the thirteen-column row, but running to twenty-eight columns, Column1 to
    /// Column28 as XM1 to XM28. The two row types are separate classes, so a change to one layout
    /// leaves the other as it is.
    /// </summary>
    public class FB206BodyDataB5FB046Row
    {
        [System.Xml.Serialization.XmlElementAttribute("XM1", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column1;

        [System.Xml.Serialization.XmlElementAttribute("XM2", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column2;

        [System.Xml.Serialization.XmlElementAttribute("XM3", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column3;

        [System.Xml.Serialization.XmlElementAttribute("XM4", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column4;

        [System.Xml.Serialization.XmlElementAttribute("XM5", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column5;

        [System.Xml.Serialization.XmlElementAttribute("XM6", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column6;

        [System.Xml.Serialization.XmlElementAttribute("XM7", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column7;

        [System.Xml.Serialization.XmlElementAttribute("XM8", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column8;

        [System.Xml.Serialization.XmlElementAttribute("XM9", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column9;

        [System.Xml.Serialization.XmlElementAttribute("XM10", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column10;

        [System.Xml.Serialization.XmlElementAttribute("XM11", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column11;

        [System.Xml.Serialization.XmlElementAttribute("XM12", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column12;

        [System.Xml.Serialization.XmlElementAttribute("XM13", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column13;

        [System.Xml.Serialization.XmlElementAttribute("XM14", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column14;

        [System.Xml.Serialization.XmlElementAttribute("XM15", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column15;

        [System.Xml.Serialization.XmlElementAttribute("XM16", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column16;

        [System.Xml.Serialization.XmlElementAttribute("XM17", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column17;

        [System.Xml.Serialization.XmlElementAttribute("XM18", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column18;

        [System.Xml.Serialization.XmlElementAttribute("XM19", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column19;

        [System.Xml.Serialization.XmlElementAttribute("XM20", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column20;

        [System.Xml.Serialization.XmlElementAttribute("XM21", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column21;

        [System.Xml.Serialization.XmlElementAttribute("XM22", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column22;

        [System.Xml.Serialization.XmlElementAttribute("XM23", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column23;

        [System.Xml.Serialization.XmlElementAttribute("XM24", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column24;

        [System.Xml.Serialization.XmlElementAttribute("XM25", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column25;

        [System.Xml.Serialization.XmlElementAttribute("XM26", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column26;

        [System.Xml.Serialization.XmlElementAttribute("XM27", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column27;

        /// <summary>
        /// Column28 maps to XM28, the highest column; an XM29 element in input would be skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("XM28", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Column28;
    }

    /// <summary>
    /// Schedule block with the same header type as the other schedules and rows of type
    /// FB206BodyDataB4FB044Row.
    /// </summary>
    public class ScheduleFourData
    {
        /// <summary>
        /// 报表数据表头
        /// </summary>
        public YysFBDataHead DataHead;

        /// <summary>
        /// Each entry is an FB209Row element inside a DataRows wrapper, following the same naming
        /// rule as the other schedules.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB209Row")]
        public FB206BodyDataB4FB044Row[] DataRows;
    }
}
