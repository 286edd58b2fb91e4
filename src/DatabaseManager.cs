/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class DatabaseManager
    {
        protected internal static readonly DatabaseManager categoryHeader;
    }
}
