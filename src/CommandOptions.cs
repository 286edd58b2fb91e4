/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class CommandOptions
    {
        internal static readonly CommandOptions categoryHeader;
    }
}
