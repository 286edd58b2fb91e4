/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DiskStream
    {
        protected internal static readonly DiskStream categoryHeader;
    }
}
