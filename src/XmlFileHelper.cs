/*
 * Compares two IntPtr values, giving true when they differ.
 */
using System;

namespace Catalog
{
    internal sealed class XmlFileHelper
    {
        internal static bool SaveProject(IntPtr i, IntPtr size)
        {
            return i != size;
        }
    }
}
