/*
 * Returns the runtime type handle of the WPF Style class, obtained through typeof.
 */
using System;
using System.Windows;

namespace Catalog
{
    internal sealed class ResourceService
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(Style).TypeHandle;
        }
    }
}
