/*
 * Returns the runtime type handle of System.Decimal, obtained through typeof.
 */
using System;

namespace Catalog
{
    internal sealed class NetworkSet
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(decimal).TypeHandle;
        }
    }
}
