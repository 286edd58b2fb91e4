/*
 * Gives the window's reserved list.
 */
using System.Collections.ObjectModel;
using BelviVo;

namespace Catalog
{
    /// <summary>
    /// Returns the collection held by the given main window's RData property, which is its reserved
    /// list.
    /// </summary>
    internal sealed class RegistryInvoker
    {
        internal static ObservableCollection<DeviceSite> SaveProject(MainWindow window)
        {
            return window.RData;
        }
    }
}
