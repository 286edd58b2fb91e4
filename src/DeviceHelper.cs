/*
 * Keeps a byte array in a writable static field shared by the assembly.
 */
namespace Catalog
{
    internal sealed class DeviceHelper
    {
        internal static byte[] categoryHeader;
    }
}
