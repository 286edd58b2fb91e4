/*
 * Casts an object to a WPF ListViewItem, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class ClientConverter
    {
        internal static ListViewItem AsListViewItem(object o)
        {
            return (ListViewItem)o;
        }
    }
}
