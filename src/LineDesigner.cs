/*
 * Casts an object to a WPF Label; any other type throws InvalidCastException, while null passes
 * through.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class LineDesigner
    {
        internal static Label SaveProject(object actionWrapper)
        {
            return (Label)actionWrapper;
        }
    }
}
