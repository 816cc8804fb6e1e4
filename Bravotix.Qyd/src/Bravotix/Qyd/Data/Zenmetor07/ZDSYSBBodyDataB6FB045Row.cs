/*
 * Holds one row of string figures, which ZDSYSBBodyDataB6FB045 writes as FB045Row elements inside
 * DataRows. Each field becomes a same-named child element. Four identifying fields lead, and every
 * field after them is a BQ/SN pair whose names end in _JE.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Shares CP_DM, CP_MC, BZ, JLDW_DM, BQXSSR_JE, BQCJJZSE_JE, BQCLJZSE_JE and their SN pairs
    /// with ZDSYSBBodyDataB2FB042Row, but it is a separate class, so edits to one do not carry
    /// over.
    /// </summary>
    public class ZDSYSBBodyDataB6FB045Row
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CP_DM;	// string
        /// <summary>
        /// CP_MC is the only field here without the XmlElement attribute. It takes the default
        /// qualified form and the enclosing element's namespace, while all its neighbours are
        /// written unqualified.
        /// </summary>
        public string CP_MC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW_DM;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQCSP_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQCSP_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQGRSP_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNGRSP_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQXS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNXS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCKXS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCKXS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQMSP_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQMSP_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQXSSR_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNXSSR_JE;	// string
        /// <summary>
        /// Amounts are held as text, so no rounding or format check happens here. Whatever string
        /// is set is written verbatim.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJZZZSXSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJZZZSXSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJZZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNYJZZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJZXFSXSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJZXFSXSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCJJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCJJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCLJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCLJZSE_JE;	// string
        /// <summary>
        /// Declaration order sets the element order within each FB045Row, so inserting a field
        /// between pairs shifts every later element.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJZYYSSR_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJZYYSSR_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJYYS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNYJYYS_JE;	// string
    }// End Class
}// End Namespace
