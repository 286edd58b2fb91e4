/*
 * Shares an ObservableCollection of DeviceSite items, whose adds and removes raise
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace Catalog
{
    internal sealed class ContextQueue
    {
        internal static ObservableCollection<DeviceSite> categoryHeader;
    }
}
