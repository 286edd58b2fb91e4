/*
 * Sets the window's IsEditing flag.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class PaneOptions
    {
        internal static void SaveProject(MainWindow window, bool value)
        {
            window.IsEditing = value;
        }
    }
}
