/*
 * Returns the runtime type handle of DateTime, obtained with typeof.
 */
using System;

namespace Catalog
{
    internal sealed class PaneContext
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(DateTime).TypeHandle;
        }
    }
}
