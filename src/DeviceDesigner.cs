/*
 * Shares a static List of DeviceSite values that is writable from anywhere in the assembly.
 */
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class DeviceDesigner
    {
        internal static List<DeviceSite> categoryHeader;
    }
}
