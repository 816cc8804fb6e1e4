using System.Xml.Serialization;


namespace TaxFiling.Returns.Data.ReturnForms07.CorporateTaxSections
{
    /// <summary>
    /// Same position layout as CumulativeRow. Only XH and ZSPMDM share names with it, so the two
    /// are not interchangeable.
    /// </summary>
    public class CurrentPeriodRow
    {
        public string XH;	// string
        public string ZSPMDM;	// string
        public string BQSRZE;	// string
        public string BQCBFY;	// string
        public string BQYSSDL;	// string
        public string BQYNSSDE;	// string
        public string BQSYSL;	// string
        public string BQYJSDSE;	// string
        public string BQYJSE;	// string
        public string BQWRKSE;	// string
        public string BQYBTSE;	// string
    }// End Class
}// End Namespace
