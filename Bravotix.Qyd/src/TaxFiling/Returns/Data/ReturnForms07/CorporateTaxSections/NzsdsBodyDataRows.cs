/*
 * Pairs one CurrentPeriodRow and one CumulativeRow, written as unqualified Bqsbs and Ljsbs
 * elements. A null member is omitted.
 */
using System.Xml.Serialization;


namespace TaxFiling.Returns.Data.ReturnForms07.CorporateTaxSections
{
    public class NzsdsBodyDataRows
    {
        [XmlElement("Bqsbs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CurrentPeriodRow Bqsbs;	// Class
        [XmlElement("Ljsbs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CumulativeRow Ljsbs;	// Class
    }// End Class
}// End Namespace
