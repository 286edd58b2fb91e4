/*
 * Keeps an Exception in a writable static field that is visible across the assembly.
 */
using System;

namespace Catalog
{
    internal sealed class FormEditor
    {
        internal static Exception categoryHeader;
    }
}
