/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ActionFactory
    {
        protected internal static readonly ActionFactory categoryHeader;
    }
}
