/*
 * Stores a link entry's text as the song's online lyric.
 */
namespace Catalog
{
    internal sealed class OutlineSettings
    {
        internal static void SaveProject(DeviceSite song, string text)
        {
            song.OnlineLyric = text;
        }
    }
}
