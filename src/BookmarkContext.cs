/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class BookmarkContext
    {
        protected internal static readonly BookmarkContext categoryHeader;
    }
}
