/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class DeviceType
    {
        protected internal static readonly DeviceType categoryHeader;
    }
}
