/*
 * Holds two static read-only fields, query and categoryHeader, each typed as this class.
 * Gives the protocol processor of a session.
 */
using WebSockets;
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class DriveTable
    {
        protected internal static readonly DriveTable query;
        internal static readonly DriveTable categoryHeader;

        internal static IProtocolProcessor SplitConfig(WebSocket session)
        {
            return session.ProtocolProcessor;
        }
    }
}
