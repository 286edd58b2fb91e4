/*
 * Shows the songs doubled by title and singer.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class DomainTree
    {
        internal static readonly DomainTree categoryHeader;

        internal static void SaveProject(MainWindow window)
        {
            window.CheckDup();
        }
    }
}
