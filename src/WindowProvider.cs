/*
 * Sets the song list the window's song grid shows.
 */
using System.Collections.ObjectModel;
using BelviVo;

namespace Catalog
{
    internal sealed class WindowProvider
    {
        internal static void SaveProject(MainWindow window, ObservableCollection<DeviceSite> songs)
        {
            window.MyData = songs;
        }
    }
}
