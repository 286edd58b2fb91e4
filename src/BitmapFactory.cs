/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class BitmapFactory
    {
        protected internal static readonly BitmapFactory categoryHeader;
    }
}
