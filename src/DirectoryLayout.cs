/*
 * Declares a read-only static categoryHeader field of its own class type and reads a song's
 * lyric.
 */
namespace Catalog
{
    internal sealed class DirectoryLayout
    {
        protected internal static readonly DirectoryLayout categoryHeader;

        internal static string SaveProject(DeviceSite song)
        {
            return song.Lyric;
        }
    }
}
