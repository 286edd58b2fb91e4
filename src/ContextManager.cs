/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 * Has the processor answer a ping with a pong carrying the same data.
 */
using WebSockets;
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class ContextManager
    {
        protected internal static readonly ContextManager categoryHeader;

        internal static void SaveProject(IProtocolProcessor processor, WebSocket session, string data)
        {
            processor.SendPong(session, data);
        }
    }
}
