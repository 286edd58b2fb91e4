/*
 * Allocates an Action array with v slots, each starting null; a negative v throws
 * OverflowException.
 */
using System;

namespace Catalog
{
    internal sealed class PackageTree
    {
        internal static Action[] SaveProject(int v)
        {
            return new Action[v];
        }
    }
}
