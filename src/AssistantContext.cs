/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class AssistantContext
    {
        protected internal static readonly AssistantContext categoryHeader;
    }
}
