/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class FileLayout
    {
        protected internal static readonly FileLayout categoryHeader;
    }
}
