/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DatabaseSet
    {
        protected internal static readonly DatabaseSet categoryHeader;
    }
}
