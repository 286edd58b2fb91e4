/*
 * Appends the second string to the first; a null operand counts as empty.
 */
using System.Net.WebSockets;

namespace Catalog
{
    internal sealed class VectorSerializer
    {
        internal static string Concat(string first, string second)
        {
            return first + second;
        }
    }
}
