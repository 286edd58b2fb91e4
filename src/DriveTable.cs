/*
 * Holds two static read-only fields, query and categoryHeader, each typed as this class.
 */
namespace Catalog
{
    internal sealed class DriveTable
    {
        protected internal static readonly DriveTable query;
        internal static readonly DriveTable categoryHeader;
    }
}
