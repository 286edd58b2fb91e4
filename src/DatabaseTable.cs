/*
 * Holds two static read-only fields, categoryHeader and query, both typed as this class.
 */
namespace Catalog
{
    internal sealed class DatabaseTable
    {
        protected internal static readonly DatabaseTable categoryHeader;
        internal static readonly DatabaseTable query;
    }
}
