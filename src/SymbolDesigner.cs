/*
 * Records when the session last heard a ping or pong.
 */
using System;
using WebSockets;

namespace Catalog
{
    internal sealed class SymbolDesigner
    {
        internal static void SaveProject(WebSocket session, DateTime time)
        {
            session.LastActiveTime = time;
        }
    }
}
