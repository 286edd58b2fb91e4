/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class ActivityToken
    {
        protected internal static readonly ActivityToken categoryHeader;
    }
}
