/*
 * Returns the runtime type handle of System.String, obtained through typeof.
 */
using System;

namespace Catalog
{
    internal sealed class VectorList
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(string).TypeHandle;
        }
    }
}
