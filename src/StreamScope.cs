/*
 * Casts an object to a WPF TextBlock, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class StreamScope
    {
        internal static TextBlock SaveProject(object context)
        {
            return (TextBlock)context;
        }
    }
}
