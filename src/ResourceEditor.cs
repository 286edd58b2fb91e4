/*
 * Casts an object to MainWindow, throwing InvalidCastException for other types.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class ResourceEditor
    {
        internal static MainWindow SaveProject(object window)
        {
            return (MainWindow)window;
        }
    }
}
