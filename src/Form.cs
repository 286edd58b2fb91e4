/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 * Has the processor check the server's handshake answer; on failure the out parameter says why.
 */
using WebSockets;
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class Form
    {
        protected internal static readonly Form categoryHeader;

        internal static bool SaveProject(IProtocolProcessor processor, WebSocket session, WebSocketCommandInfo commandInfo, out string description)
        {
            return processor.VerifyHandshake(session, commandInfo, out description);
        }
    }
}
