/*
 * Sets the reserved list the window's queue grid shows.
 */
using System.Collections.ObjectModel;
using BelviVo;

namespace Catalog
{
    internal sealed class ServerService
    {
        internal static void SaveProject(MainWindow window, ObservableCollection<DeviceSite> songs)
        {
            window.RData = songs;
        }
    }
}
