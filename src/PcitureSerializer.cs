/*
 * Records the data of the last pong the session received.
 */
using WebSockets;

namespace Catalog
{
    internal sealed class PcitureSerializer
    {
        internal static void SaveProject(WebSocket session, string data)
        {
            session.LastPongResponse = data;
        }
    }
}
