/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class AddinTree
    {
        protected internal static readonly AddinTree categoryHeader;
    }
}
