/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class DomainCollection
    {
        protected internal static readonly DomainCollection categoryHeader;
    }
}
