/*
 * Shares one FileStream through a static field that any code in the assembly may replace.
 */
using System.IO;

namespace Catalog
{
    internal sealed class ActionQueue
    {
        internal static FileStream categoryHeader;
    }
}
