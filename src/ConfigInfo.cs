/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class ConfigInfo
    {
        internal static readonly ConfigInfo categoryHeader;
    }
}
