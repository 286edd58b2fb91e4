/*
 * Casts an object to a WPF Style, throwing InvalidCastException for other types.
 */
using System.Windows;

namespace Catalog
{
    internal sealed class NodeResolver
    {
        internal static Style SaveProject(object e)
        {
            return (Style)e;
        }
    }
}
