/*
 * Returns the runtime type handle of System.Object, obtained through typeof.
 */
using System;

namespace Catalog
{
    internal sealed class TextFileEditor
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(object).TypeHandle;
        }
    }
}
