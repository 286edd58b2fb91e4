/*
 * Builds the main window's view from its XAML.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class WindowHelper
    {
        internal static void SaveProject(MainWindow window)
        {
            window.InitializeComponent();
        }
    }
}
