/*
 * Declares only a read-only static categoryHeader field of its own class type.
 * Tells whether the session was made without a fixed protocol version.
 */
using WebSockets;

namespace Catalog
{
    internal sealed class FileLoader
    {
        protected internal static readonly FileLoader categoryHeader;

        internal static bool SaveProject(WebSocket session)
        {
            return session.NotSpecifiedVersion;
        }
    }
}
