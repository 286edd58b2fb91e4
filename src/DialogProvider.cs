/*
 * The project's own helper on DialogProvider: the resolution of a resolved video, by which the
 * best playable address is picked.
 */
using YTLink;

namespace Catalog
{
    internal sealed partial class DialogProvider
    {
        internal static int SaveProject(VideoInfo video)
        {
            return video.Resolution;
        }
    }
}
