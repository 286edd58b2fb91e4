/*
 * Casts an object to a WPF Brush, so any Brush subclass passes and other types throw.
 */
using System.Windows.Media;

namespace Catalog
{
    internal sealed class TextFileAttribute
    {
        internal static Brush SaveProject(object dependencyObject)
        {
            return (Brush)dependencyObject;
        }
    }
}
