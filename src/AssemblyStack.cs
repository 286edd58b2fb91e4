/*
 * Shares one SqlCommand through a static field that is writable across the assembly.
 */
using System.Data.SqlClient;

namespace Catalog
{
    internal sealed class AssemblyStack
    {
        internal static SqlCommand categoryHeader;
    }
}
