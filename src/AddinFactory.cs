/*
 * Shares a static PackageList of int key-value pairs that is writable across the assembly.
 */
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class AddinFactory
    {
        internal static PackageList<KeyValuePair<int, int>> categoryHeader;
    }
}
