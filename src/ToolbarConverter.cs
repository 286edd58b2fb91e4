/*
 * Returns the count of a ParameterInfo array as a UIntPtr; passing null throws
 * NullReferenceException.
 */
using System;
using System.Reflection;

namespace Catalog
{
    internal sealed class ToolbarConverter
    {
        internal static UIntPtr SaveProject(ParameterInfo[] parameterInfo)
        {
            return (UIntPtr)parameterInfo.Length;
        }
    }
}
