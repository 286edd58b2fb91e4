/*
 * Returns the length of a FieldInfo array as a UIntPtr; a null array throws.
 */
using System;
using System.Reflection;

namespace Catalog
{
    internal sealed class ResourceProvider
    {
        internal static UIntPtr SaveProject(FieldInfo[] fields)
        {
            return (UIntPtr)fields.Length;
        }
    }
}
