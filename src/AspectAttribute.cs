/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 * Marks the session's handshake done: the session opens.
 */
using WebSockets;

namespace Catalog
{
    internal sealed class AspectAttribute
    {
        protected internal static readonly AspectAttribute categoryHeader;

        internal static void SaveProject(WebSocket session)
        {
            session.OnHandshaked();
        }
    }
}
