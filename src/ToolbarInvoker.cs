/*
 * Views an object as a WPF DependencyObject, returning null when it is not one.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class ToolbarInvoker
    {
        internal static DependencyObject SaveProject(object dependencyObject)
        {
            return dependencyObject as DependencyObject;
        }
    }
}
