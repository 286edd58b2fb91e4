/*
 * Views an object as a VideoNotAvailableException, yielding null when it is not one.
 */
using YTLink;

namespace Catalog
{
    internal sealed class LineStream
    {
        internal static VideoNotAvailableException SaveProject(object p)
        {
            return p as VideoNotAvailableException;
        }
    }
}
