/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class DiskList
    {
        protected internal static readonly DiskList categoryHeader;
    }
}
