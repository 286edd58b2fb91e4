/*
 * Gives the path of a song's file (its video id for an online song).
 */

namespace Catalog
{
    internal sealed class ReferenceContext
    {
        internal static string SaveProject(DeviceSite song)
        {
            return song.SongPath;
        }
    }
}
