/*
 * Returns a byte array's length as a UIntPtr; a null array throws.
 */
using System;

namespace Catalog
{
    internal sealed class PageManager
    {
        internal static UIntPtr LengthOf(byte[] bytes)
        {
            return (UIntPtr)bytes.Length;
        }
    }
}
