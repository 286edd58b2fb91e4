/*
 * Removes the songs doubled by file.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class EditorInvoker
    {
        internal static readonly EditorInvoker categoryHeader;

        internal static void SaveProject(MainWindow window)
        {
            window.RemoveDup2();
        }
    }
}
