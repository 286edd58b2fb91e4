/*
 * Returns a char array's length as a UIntPtr; a null array throws.
 */
using System;

namespace Catalog
{
    internal sealed class MethodDictionary
    {
        internal static UIntPtr SaveProject(char[] message)
        {
            return (UIntPtr)message.Length;
        }
    }
}
