/*
 * Returns the runtime type handle of the MainWindow class, obtained through typeof.
 */
using BelviVo;
using System;

namespace Catalog
{
    internal sealed class StreamEditor
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(MainWindow).TypeHandle;
        }
    }
}
