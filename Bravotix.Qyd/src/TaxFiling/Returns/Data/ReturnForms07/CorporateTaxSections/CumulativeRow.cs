using System.Xml.Serialization;


namespace TaxFiling.Returns.Data.ReturnForms07.CorporateTaxSections
{
    /// <summary>
    /// Without attributes the element names come straight from the field names, so renaming a field
    /// renames its element.
    /// </summary>
    public class CumulativeRow
    {
        public string XH;	// string
        public string ZSPMDM;	// string
        public string LJSRZE;	// string
        public string LJCBFY;	// string
        public string LJYSSDL;	// string
        public string LJYNSSDE;	// string
        public string LJSYSL;	// string
        public string LJYNSDSE;	// string
        public string LJYJSE;	// string
        public string LJWRKSE;	// string
        public string LJYBTSE;	// string
    }// End Class
}// End Namespace
