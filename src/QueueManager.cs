/*
 * Returns the number of elements in a DeviceSite array as a UIntPtr.
 */
using System;

namespace Catalog
{
    internal sealed class QueueManager
    {
        internal static UIntPtr SaveProject(DeviceSite[] contextClasses)
        {
            return (UIntPtr)contextClasses.Length;
        }
    }
}
