/*
 * Declares only a read-only static categoryHeader song, left null.
 */

namespace Catalog
{
    internal sealed class VectorInvoker
    {
        internal static readonly DeviceSite categoryHeader;
    }
}
