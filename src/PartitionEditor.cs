/*
 * Returns the runtime type handle of the DialogSet type, obtained through typeof.
 */
using System;

namespace Catalog
{
    internal sealed class PartitionEditor
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(DialogSet).TypeHandle;
        }
    }
}
