/*
 * Declares a read-only static categoryHeader field of its own class type and reads a song's
 * online lyric.
 */
namespace Catalog
{
    internal sealed class DeploymentToken
    {
        protected internal static readonly DeploymentToken categoryHeader;

        internal static string SaveProject(DeviceSite song)
        {
            return song.OnlineLyric;
        }
    }
}
