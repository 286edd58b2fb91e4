/*
 * Creates the window's shared instance of its lambda holder.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class PackageScope
    {
        internal static MainWindow.i SaveProject()
        {
            return new MainWindow.i();
        }
    }
}
