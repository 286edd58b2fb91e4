/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class DatabaseQueue
    {
        internal static readonly DatabaseQueue categoryHeader;
    }
}
