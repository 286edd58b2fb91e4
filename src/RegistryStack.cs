/*
 * Gives a song the address of its thumbnail picture, which the song's ThumbNail shows for online
 * songs.
 */
namespace Catalog
{
    internal sealed class RegistryStack
    {
        internal static void SaveProject(DeviceSite song, string url)
        {
            song.SingerIcon = url;
        }
    }
}
