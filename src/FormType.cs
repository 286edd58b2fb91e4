/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class FormType
    {
        internal static readonly FormType categoryHeader;
    }
}
