/*
 * Shares a static List of int key-value pairs that is writable across the assembly.
 */
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class BuilderTable
    {
        internal static List<KeyValuePair<int, int>> categoryHeader;
    }
}
