/*
 * Shares one StreamWriter through a static field that is writable across the assembly.
 */
using System.IO;

namespace Catalog
{
    internal sealed class DomainStack
    {
        internal static StreamWriter categoryHeader;
    }
}
