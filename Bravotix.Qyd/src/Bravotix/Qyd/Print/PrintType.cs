/*
 * Enumerates the print layout modes and the horizontal alignment choices.
 */
namespace Bravotix.Qyd.Print
{
    public enum PrintType
    {
        OnePage,
        GridFlow
    }

    public enum HorAlignment
    {
        Left,Center,Right
    }
}
