/*
 * Shows the favourite songs in the window.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class SelectionEventArgs
    {
        internal static void SaveProject(MainWindow window)
        {
            window.Favorites();
        }
    }
}
