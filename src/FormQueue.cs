/*
 * Keeps a WPF PropertyChangedCallback delegate in a writable static field shared across the
 * assembly.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class FormQueue
    {
        internal static PropertyChangedCallback categoryHeader;
    }
}
