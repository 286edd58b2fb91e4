/*
 * Returns every song of a catalogue, the store's full list rather than the songs shown.
 */
using System.Collections.ObjectModel;

namespace Catalog
{
    internal sealed class OutlineScope
    {
        internal static ObservableCollection<DeviceSite> AllSongs(SongCatalog catalog)
        {
            return catalog.Songs;
        }

        internal static ObservableCollection<DeviceSite> AllSongs(BookmarkDictionary store)
        {
            return store.Items;
        }
    }
}
