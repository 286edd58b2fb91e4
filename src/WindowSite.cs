/*
 * Removes the songs doubled by title and singer.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class WindowSite
    {
        internal static void SaveProject(MainWindow window)
        {
            window.RemoveDup();
        }
    }
}
