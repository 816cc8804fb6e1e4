namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// Holds only the Ljsbs row. A null Ljsbs leaves DataRows empty.
    /// </summary>
    public class TypeNzsdsRows
        {
        public TypeNzsdsLine Ljsbs;	// Class
    }// End Class
}// End Namespace
