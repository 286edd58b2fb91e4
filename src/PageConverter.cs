/*
 * Returns the runtime type handle of the Reflection.Emit OpCodes class, obtained through typeof.
 */
using System.Reflection.Emit;
using System;

namespace Catalog
{
    internal sealed class PageConverter
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(OpCodes).TypeHandle;
        }
    }
}
