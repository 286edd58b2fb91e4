/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class AspectAttribute
    {
        protected internal static readonly AspectAttribute categoryHeader;
    }
}
