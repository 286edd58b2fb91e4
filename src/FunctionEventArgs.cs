/*
 * Numbers the catalogue's songs again.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class FunctionEventArgs
    {
        internal static void SaveProject(MainWindow window)
        {
            window.ReAssignNumber();
        }
    }
}
