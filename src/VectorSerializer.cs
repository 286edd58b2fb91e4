/*
 * Appends the second string to the first; a null operand counts as empty.
 */
using System.Net.WebSockets;

namespace Catalog
{
    internal sealed class VectorSerializer
    {
        internal static string SaveProject(string source, string streamReader)
        {
            return source + streamReader;
        }
    }
}
