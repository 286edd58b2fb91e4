/*
 * Holds two static read-only fields, query and categoryHeader, both typed as this class.
 */
namespace Catalog
{
    internal sealed class DriveSite
    {
        protected internal static readonly DriveSite query;
        internal static readonly DriveSite categoryHeader;
    }
}
