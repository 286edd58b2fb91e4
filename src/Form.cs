/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class Form
    {
        protected internal static readonly Form categoryHeader;
    }
}
