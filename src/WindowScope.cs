/*
 * Gives the status code of a received close frame (0 when it had none).
 */
using WebSockets;

namespace Catalog
{
    internal sealed class WindowScope
    {
        internal static int SaveProject(WebSocketCommandInfo commandInfo)
        {
            return commandInfo.CloseStatusCode;
        }
    }
}
