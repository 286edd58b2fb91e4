/*
 * Exposes a single static read-only categoryHeader whose type is this same class; SongNum reads
 * a song's number.
 */
namespace Catalog
{
    internal sealed class DiskTable
    {
        protected internal static readonly DiskTable categoryHeader;

        internal static int SongNum(DeviceSite song)
        {
            return song.SongNum;
        }
    }
}
