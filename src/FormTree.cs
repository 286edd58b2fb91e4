/*
 * Views an object as a DependencyObject, giving null when it is not one.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class FormTree
    {
        internal static DependencyObject SaveProject(object o)
        {
            return o as DependencyObject;
        }
    }
}
