/*
 * Casts an object to DeviceSite, throwing InvalidCastException when it holds another type.
 */
namespace Catalog
{
    internal sealed class MemorySettings
    {
        internal static DeviceSite AsSong(object context)
        {
            return (DeviceSite)context;
        }
    }
}
