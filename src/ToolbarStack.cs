/*
 * Reads how often a song was marked a favourite.
 */
namespace Catalog
{
    internal sealed class ToolbarStack
    {
        internal static int SaveProject(DeviceSite song)
        {
            return song.Favorite;
        }
    }
}
