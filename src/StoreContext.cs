/*
 * Reads a song's author.
 */
namespace Catalog
{
    internal sealed class StoreContext
    {
        internal static string SaveProject(DeviceSite song)
        {
            return song.Author;
        }
    }
}
