/*
 * Keeps a DeviceSite array in a writable static field shared across the assembly.
 */
namespace Catalog
{
    internal sealed class EmulatorDesigner
    {
        internal static DeviceSite[] categoryHeader;
    }
}
