/*
 * Holds one row of string figures, which SupplementarySection carries as XxcjbRow beside a
 * YysFBDataHead. XmlSerializer writes each field as a child element named exactly after the field.
 * No value is parsed or checked here, so any text a field holds is written as is. A null field
 * produces no element at all.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// The fields come in adjacent pairs, and the second name of each pair carries SN or SNTQ.
    /// Elements are written in the order the fields are declared here, so keeping a pair together
    /// keeps its two elements side by side in the output.
    /// </summary>
    public class SupplementaryRow
    {
        /// <summary>
        /// The unqualified form writes the element name bare, outside any namespace the enclosing
        /// element declares. Every field in this class has the same setting.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJJKHJZZS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJJKHJZZS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJJKHJXFS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJJKHJXFS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJGS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJGS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYSJCKTS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQSJCKTS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJQS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJQS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJGDZYS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJGDZYS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJYYS;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJYYS;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJSBJJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJSBJJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYJQTSF;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYJQTSF;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYSJZFGZ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQSJZFGZ;	// string
        /// <summary>
        /// This pair and the next use an SN prefix rather than SNTQ on the second name. Element
        /// names follow the field names verbatim, so renaming either field to match the others
        /// would change the XML this row produces.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYGYZCZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNGYZCZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYQYZJZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQYZJZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYDLXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQDLXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYMTXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQMTXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYYXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQYXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYSZYXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQSZYXFL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DYDKDJYYS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQDKDJYYS_JE;	// string
        /// <summary>
        /// Here SNTQ is a suffix on the second name instead of a prefix.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYBYQNDKS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYBYQNDKSSNTQ_JE;	// string
        /// <summary>
        /// From here to the end, the first name of each pair starts with JDLJ instead of DY.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJGYZCZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQGYZCZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJQYZJZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQQYZJZ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJGDZCTZWC_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQGDZCTZWC_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JDLJXZGDZC;	// string
        /// <summary>
        /// As the last declared field, this is the last element of every serialized row. A field
        /// added below it lands after it in the output.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNTQXZGDZC;	// string
    }// End Class
}// End Namespace
