/*
 * Loads the requesters window's view.
 */

namespace Catalog
{
    internal sealed class PageInvoker
    {
        internal static void SaveProject(DialogService window)
        {
            window.InitializeComponent();
        }
    }
}
