/*
 * Shows the songs doubled by file.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class MenuResolver
    {
        internal static void SaveProject(MainWindow window)
        {
            window.CheckDup2();
        }
    }
}
