/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class ConfigService
    {
        protected internal static readonly ConfigService categoryHeader;
    }
}
