/*
 * Exposes a single static read-only categoryHeader whose type is this same class, and gives the
 * playable address of a resolved video.
 */
using YTLink;

namespace Catalog
{
    internal sealed class DirectoryConverter
    {
        protected internal static readonly DirectoryConverter categoryHeader;

        internal static string SaveProject(VideoInfo video)
        {
            return video.Address;
        }
    }
}
