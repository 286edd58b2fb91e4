/*
 * Keeps an array of Type objects in a writable static field shared across the assembly.
 */
using System;

namespace Catalog
{
    internal sealed class DockingPaneQueue
    {
        internal static Type[] categoryHeader;
    }
}
