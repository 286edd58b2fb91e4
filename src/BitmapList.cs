/*
 * Holds two static read-only fields, query and categoryHeader, both typed as this class.
 */
namespace Catalog
{
    internal sealed class BitmapList
    {
        protected internal static readonly BitmapList query;
        internal static readonly BitmapList categoryHeader;
    }
}
