/*
 * Returns the reserved queue of the user's store.
 */
using System.Collections.ObjectModel;

namespace Catalog
{
    internal sealed class StubSet
    {
        internal static ObservableCollection<DeviceSite> SaveProject(BookmarkDictionary store)
        {
            return store.Reserved;
        }
    }
}
