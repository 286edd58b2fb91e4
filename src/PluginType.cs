/*
 * Stores a link entry's link as the song's lyric.
 */
namespace Catalog
{
    internal sealed class PluginType
    {
        internal static void SaveProject(DeviceSite song, string link)
        {
            song.Lyric = link;
        }
    }
}
