/*
 * Shares one static Hashtable process-wide, null until some code assigns it.
 */
using System.Collections;

internal class DeclarationCache
{
    internal static Hashtable Items;
}
