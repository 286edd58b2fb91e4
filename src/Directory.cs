/*
 * Saves the song list.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class Directory
    {
        internal static readonly Directory categoryHeader;

        internal static void SaveProject(MainWindow window)
        {
            window.SaveList();
        }
    }
}
