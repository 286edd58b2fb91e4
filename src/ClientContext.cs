/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ClientContext
    {
        internal static readonly ClientContext categoryHeader;
    }
}
