/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ActionOptions
    {
        protected internal static readonly ActionOptions categoryHeader;
    }
}
