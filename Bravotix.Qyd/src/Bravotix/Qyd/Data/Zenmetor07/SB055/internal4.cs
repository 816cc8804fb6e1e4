/*
 * Maps the Yhs document for XmlSerializer: a Yhs root in no namespace holding a filing Head, a
 * BankAccountBody and a CASign element. The BankAccountBody carries a data head and a list of
 * rows. Values are plain strings copied verbatim, so any arithmetic between fields, or formatting
 * of amounts, is left to the code that fills or reads these objects.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB055
{
    using System.Xml.Serialization;

    /// <summary>
    /// XmlRoot fixes the root element name to Yhs with an empty namespace, independent of the class
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Yhs", Namespace = "", IsNullable = false)]
    public class Yhs
    {
        /// <summary>
        /// Child elements are named Head, Body and CASign after the fields, not after the YhsHead
        /// and BankAccountBody types.
        /// </summary>
        public YhsHead Head;

        public BankAccountBody Body;

        public CASign CASign;


    }

    /// <summary>
    /// These attributes set only Form, so each element is named after its field. Unlike the
    /// explicit names in the SB054 Head, renaming a field here changes the XML.
    /// </summary>
    public class YhsHead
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
    /// Each field is written under its own name inside a Row element. JSJE, SL and YINGNSEJE are
    /// independent strings, and this type keeps no relation between them.
    /// </summary>
    public class YhsBodyDataRowsRow
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JSJE;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YINGNSEJE;
    }

    /// <summary>
    /// This type has the same fields and element names as BodyDataHead in SB056, but it is a
    /// separate type, so a change to one does not reach the other.
    /// </summary>
    public class YhsBodyDataHead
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

    public class BankAccountBody
    {
        public YhsBodyDataHead DataHead;

        /// <summary>
        /// The unnamed XmlArray wraps the rows in a DataRows element, with one Row element per
        /// item. Because IsNullable is false, null entries are skipped rather than written as nil
        /// elements: an array of three with one null writes two Row elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(YhsBodyDataRowsRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public YhsBodyDataRowsRow[] DataRows;
    }
}
