/*
 * Holds two static read-only fields, categoryHeader and query, both typed as this class.
 */
namespace Catalog
{
    internal sealed class DomainDesigner
    {
        protected internal static readonly DomainDesigner categoryHeader;
        internal static readonly DomainDesigner query;
    }
}
