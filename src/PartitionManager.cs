/*
 * Starts printing the window's song list.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class PartitionManager
    {
        internal static void SaveProject(MainWindow window)
        {
            window.Print();
        }
    }
}
