/*
 * Views an object as a WPF ContentElement, yielding null otherwise.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class ToolbarSerializer
    {
        internal static ContentElement SaveProject(object ce)
        {
            return ce as ContentElement;
        }
    }
}
