/*
 * Keeps a RoutedEventArgs instance in a writable static field shared across the assembly.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class EditorManager
    {
        internal static RoutedEventArgs categoryHeader;
    }
}
