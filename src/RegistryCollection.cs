/*
 * Shows a text in the window's title line.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class RegistryCollection
    {
        internal static void SaveProject(MainWindow window, string text)
        {
            window.MyTitle = text;
        }
    }
}
