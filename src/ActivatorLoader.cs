/*
 * Shows the most reserved songs in the window.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class ActivatorLoader
    {
        internal static readonly ActivatorLoader categoryHeader;

        internal static void SaveProject(MainWindow window)
        {
            window.Popular();
        }
    }
}
