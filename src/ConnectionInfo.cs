/*
 * Holds two static read-only fields, query and categoryHeader, both typed as this class.
 */
namespace Catalog
{
    internal sealed class ConnectionInfo
    {
        protected internal static readonly ConnectionInfo query;
        internal static readonly ConnectionInfo categoryHeader;
    }
}
