/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class AspectLoader
    {
        protected internal static readonly AspectLoader categoryHeader;
    }
}
