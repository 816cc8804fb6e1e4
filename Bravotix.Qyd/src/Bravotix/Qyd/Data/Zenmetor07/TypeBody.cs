namespace Bravotix.Qyd.Data.Zenmetor07
{
    /// <summary>
    /// When DataRows is null, the Body element is written empty.
    /// </summary>
    public class TypeBody
    {
        public TypeNzsdsRows DataRows;	// Class
    }// End Class
}// End Namespace
