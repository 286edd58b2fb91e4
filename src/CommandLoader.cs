/*
 * Keeps a CultureInfo in a writable static field shared across the assembly.
 */
using System.Globalization;

namespace Catalog
{
    internal sealed class CommandLoader
    {
        internal static CultureInfo categoryHeader;
    }
}
