/*
 * Casts an object to a WPF MenuItem, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class QueueProvider
    {
        internal static MenuItem SaveProject(object i)
        {
            return (MenuItem)i;
        }
    }
}
