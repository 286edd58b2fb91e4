/*
 * Reads two texts of a song: SplitConfig gives the singer icon, which also carries the cover
 * markers ThumbNail tests for, and SaveProject gives the producer that the producer column sorts on.
 */
namespace Catalog
{
    internal sealed class XmlFileConverter
    {
        internal static string SplitConfig(DeviceSite song)
        {
            return song.SingerIcon;
        }

        internal static string SaveProject(DeviceSite song)
        {
            return song.Producer;
        }
    }
}
