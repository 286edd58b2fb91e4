/*
 * Allocates an IProtocolProcessor array of v slots, all starting null.
 */
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class ToolboxSet
    {
        internal static IProtocolProcessor[] SaveProject(int v)
        {
            return new IProtocolProcessor[v];
        }
    }
}
