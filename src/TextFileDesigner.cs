/*
 * Views an object as a System.Type, returning null otherwise.
 */
using System;

namespace Catalog
{
    internal sealed class TextFileDesigner
    {
        internal static Type SaveProject(object ex)
        {
            return ex as Type;
        }
    }
}
