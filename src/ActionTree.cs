/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ActionTree
    {
        protected internal static readonly ActionTree categoryHeader;
    }
}
