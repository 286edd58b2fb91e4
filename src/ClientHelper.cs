/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class ClientHelper
    {
        protected internal static readonly ClientHelper categoryHeader;
    }
}
