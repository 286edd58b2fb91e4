/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class DiskContext
    {
        internal static readonly DiskContext categoryHeader;
    }
}
