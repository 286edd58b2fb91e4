/*
 * Returns the runtime type handle of the DynamicForm class, obtained with typeof.
 */
using BelviVo;
using System;

namespace Catalog
{
    internal sealed class QueueQueue
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(DynamicForm).TypeHandle;
        }
    }
}
