/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class CommandInfo
    {
        protected internal static readonly CommandInfo categoryHeader;
    }
}
