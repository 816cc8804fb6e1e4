namespace TaxFiling.Enterprise.Data.Declarations
{
    /// <summary>
    /// Holds only the Ljsbs row. A null Ljsbs leaves DataRows empty.
    /// </summary>
    public class TypeNzsdsRows
        {
        public TypeNzsdsLine Ljsbs;	// Class
    }// End Class
}// End Namespace
