/*
 * Returns the runtime type handle of MulticastDelegate, obtained through typeof.
 */
using System;

namespace Catalog
{
    internal sealed class TemplateSite
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(MulticastDelegate).TypeHandle;
        }
    }
}
