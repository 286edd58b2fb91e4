/*
 * Shares a static list of byte ArraySegments, each an offset-and-count window over an array.
 */
using System;
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class DirectorySite
    {
        internal static IList<ArraySegment<byte>> categoryHeader;
    }
}
