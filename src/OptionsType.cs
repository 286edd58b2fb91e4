/*
 * Returns the song list of a catalogue: for catalog the list the song grid shows, for the user's store
 * every song it holds.
 */
using System.Collections.ObjectModel;

namespace Catalog
{
    internal sealed class OptionsType
    {
        internal static ObservableCollection<DeviceSite> ShownSongs(SongCatalog catalog)
        {
            return catalog;
        }

        internal static ObservableCollection<DeviceSite> ShownSongs(BookmarkDictionary store)
        {
            return store.Items;
        }
    }
}
