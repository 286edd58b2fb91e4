/*
 * Casts an object to a WPF TextBox, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class ActivatorTree
    {
        internal static TextBox SaveProject(object o)
        {
            return (TextBox)o;
        }
    }
}
