/*
 * Holds two static read-only fields, query and categoryHeader, both typed as this class.
 * Closes a session with a status code and reason (the closing handshake when open).
 */
using WebSockets;

namespace Catalog
{
    internal sealed class BitmapList
    {
        protected internal static readonly BitmapList query;
        internal static readonly BitmapList categoryHeader;

        internal static void SplitConfig(WebSocket session, int statusCode, string closeReason)
        {
            session.Close(statusCode, closeReason);
        }
    }
}
