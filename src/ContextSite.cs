/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class ContextSite
    {
        protected internal static readonly ContextSite categoryHeader;
    }
}
