/*
 * Casts an object to a WPF Border, throwing InvalidCastException when it is some other type.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Catalog
{
    internal sealed class StubAttribute
    {
        internal static Border SaveProject(object context)
        {
            return (Border)context;
        }
    }
}
