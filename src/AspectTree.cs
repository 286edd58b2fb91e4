/*
 * Exposes a single static read-only categoryHeader whose type is this same class; SaveProject reads
 * a song's title.
 */
namespace Catalog
{
    internal sealed class AspectTree
    {
        protected internal static readonly AspectTree categoryHeader;

        internal static string SaveProject(DeviceSite song)
        {
            return song.SongTitle;
        }
    }
}
