/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DatabaseFactory
    {
        internal static readonly DatabaseFactory categoryHeader;
    }
}
