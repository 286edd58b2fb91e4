/*
 * Casts an object to a WPF Window, throwing InvalidCastException otherwise.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class IconService
    {
        internal static Window SaveProject(object o)
        {
            return (Window)o;
        }
    }
}
