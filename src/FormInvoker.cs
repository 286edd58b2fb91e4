/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class FormInvoker
    {
        internal static readonly FormInvoker categoryHeader;
    }
}
