/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class AssemblySite
    {
        protected internal static readonly AssemblySite categoryHeader;
    }
}
