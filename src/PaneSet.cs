/*
 * Gives the protocol-error close status code.
 */
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class PaneSet
    {
        internal static int SaveProject(CloseStatusCodes codes)
        {
            return codes.ProtocolError;
        }
    }
}
