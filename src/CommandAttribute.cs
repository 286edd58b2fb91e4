/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class CommandAttribute
    {
        internal static readonly CommandAttribute categoryHeader;
    }
}
