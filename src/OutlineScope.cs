/*
 * Returns every song of a catalogue, the store's full list rather than the songs shown.
 */
using System.Collections.ObjectModel;

namespace Catalog
{
    internal sealed class OutlineScope
    {
        internal static ObservableCollection<DeviceSite> SaveProject(SongCatalog catalog)
        {
            return catalog.Songs;
        }

        internal static ObservableCollection<DeviceSite> SaveProject(BookmarkDictionary store)
        {
            return store.Items;
        }
    }
}
