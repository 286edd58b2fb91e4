/*
 * Declares a read-only static categoryHeader of its own class type; SaveProject gives the window's song list.
 */
using System.Collections.ObjectModel;
using BelviVo;

namespace Catalog
{
    internal sealed class ConfigSettings
    {
        internal static readonly ConfigSettings categoryHeader;

        internal static ObservableCollection<DeviceSite> SaveProject(MainWindow window)
        {
            return window.MyData;
        }
    }
}
