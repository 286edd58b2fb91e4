/*
 * Casts an object to a WPF Slider; a different type throws InvalidCastException.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class PackageAttribute
    {
        internal static Slider SaveProject(object dependencyObject)
        {
            return (Slider)dependencyObject;
        }
    }
}
