/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class FileList
    {
        protected internal static readonly FileList categoryHeader;
    }
}
