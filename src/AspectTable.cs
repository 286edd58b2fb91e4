/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class AspectTable
    {
        protected internal static readonly AspectTable categoryHeader;
    }
}
