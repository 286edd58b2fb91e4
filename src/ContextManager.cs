/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class ContextManager
    {
        protected internal static readonly ContextManager categoryHeader;
    }
}
