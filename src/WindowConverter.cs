/*
 * Returns the runtime type handle of the SliderPreviewHelper class, obtained through typeof.
 */
using System;
using BelviVo;

namespace Catalog
{
    internal sealed class WindowConverter
    {
        internal static RuntimeTypeHandle SaveProject()
        {
            return typeof(SliderPreviewHelper).TypeHandle;
        }
    }
}
