/*
 * Casts an object to a WPF DockPanel, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class TextFileLayout
    {
        internal static DockPanel SaveProject(object context)
        {
            return (DockPanel)context;
        }
    }
}
