/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DeviceService
    {
        protected internal static readonly DeviceService categoryHeader;
    }
}
