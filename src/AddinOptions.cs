/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class AddinOptions
    {
        internal static readonly AddinOptions categoryHeader;
    }
}
