/*
 * Holds two static read-only fields, categoryHeader and query, both typed as this class.
 */
namespace Catalog
{
    internal sealed class ComponentLayout
    {
        protected internal static readonly ComponentLayout categoryHeader;
        internal static readonly ComponentLayout query;
    }
}
