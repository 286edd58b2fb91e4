/*
 * Returns the length of an IProtocolProcessor array as a UIntPtr; a null array throws
 * NullReferenceException.
 */
using System;
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class MenuEditor
    {
        internal static UIntPtr SaveProject(IProtocolProcessor[] emscriptenInvoker)
        {
            return (UIntPtr)emscriptenInvoker.Length;
        }
    }
}
