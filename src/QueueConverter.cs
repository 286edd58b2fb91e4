/*
 * Reads a song's title as it was given, unfolded.
 */
namespace Catalog
{
    internal sealed class QueueConverter
    {
        internal static string SaveProject(DeviceSite song)
        {
            return song.SongTitle;
        }
    }
}
