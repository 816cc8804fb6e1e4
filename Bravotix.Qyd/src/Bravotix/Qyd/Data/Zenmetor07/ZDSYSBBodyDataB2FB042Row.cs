/*
 * Holds one row of string figures; ZDSYSBBodyDataB2FB042 writes an array of these as FB042Row
 * elements inside DataRows. Each field becomes a child element of the same name. After the four
 * identifying fields (CP_DM to JLDW_DM), every figure is a BQ name followed by its SN counterpart.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Several element names here (CP_DM, CP_MC, BZ, JLDW_DM, BQXSSR_JE, BQCJJZSE_JE, BQCLJZSE_JE
    /// and their SN pairs) also appear in ZDSYSBBodyDataB6FB045Row. The two are separate classes,
    /// so a change to one does not reach the other.
    /// </summary>
    public class ZDSYSBBodyDataB2FB042Row
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CP_DM;	// string
        /// <summary>
        /// CP_MC has no XmlElement attribute, so it takes XmlSerializer's default qualified form
        /// and the enclosing element's namespace, while its neighbours are written unqualified. As
        /// a public field, it is still serialized.
        /// </summary>
        public string CP_MC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW_DM;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQCCPKC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNQCCPKC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPCL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPCL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPXL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPXL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPXSJG;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPXSJG;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCKCPXL;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCKCPXL;	// string
        /// <summary>
        /// Only some pairs carry the _JE suffix. Element names copy the field names, so adding or
        /// removing the suffix changes the XML.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQXSSR_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNXSSR_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCPXSLR;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCPXSLR;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJSXS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNJSXS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCJJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCJJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQCLJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNCLJZSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYNZYSE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SNYNZYSE_JE;	// string
    }// End Class
}// End Namespace
