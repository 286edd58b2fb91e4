/*
 * Returns how many addresses an IPAddress array holds, as a UIntPtr; a null array throws.
 */
using System;
using System.Net;

namespace Catalog
{
    internal sealed class TemplateLayout
    {
        internal static UIntPtr SaveProject(IPAddress[] emscriptenInvoker)
        {
            return (UIntPtr)emscriptenInvoker.Length;
        }
    }
}
