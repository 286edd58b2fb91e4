/*
 * Casts an object to a WPF ListView, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class GroupOptions
    {
        internal static ListView AsListView(object o)
        {
            return (ListView)o;
        }
    }
}
