/*
 * Returns a string array's length as a UIntPtr; a null array throws.
 */
using System;

namespace Catalog
{
    internal sealed class BookmarkList
    {
        internal static UIntPtr SaveProject(string[] parts)
        {
            return (UIntPtr)parts.Length;
        }
    }
}
