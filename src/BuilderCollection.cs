/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class BuilderCollection
    {
        protected internal static readonly BuilderCollection categoryHeader;
    }
}
