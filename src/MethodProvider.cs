/*
 * Returns the runtime type handle of DateTimeOffset, obtained through typeof.
 */
using System;

namespace Catalog
{
    internal sealed class MethodProvider
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(DateTimeOffset).TypeHandle;
        }
    }
}
