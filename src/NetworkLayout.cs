/*
 * Has the processor send the opening handshake for the session (again, after a version change).
 */
using WebSockets;
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class NetworkLayout
    {
        internal static void SaveProject(IProtocolProcessor processor, WebSocket session)
        {
            processor.SendHandshake(session);
        }
    }
}
