/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DialogLoader
    {
        protected internal static readonly DialogLoader categoryHeader;
    }
}
