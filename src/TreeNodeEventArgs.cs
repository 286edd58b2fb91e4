/*
 * Casts an object to a WPF Popup, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls.Primitives;

namespace Catalog
{
    internal sealed class TreeNodeEventArgs
    {
        internal static Popup SaveProject(object i)
        {
            return (Popup)i;
        }
    }
}
