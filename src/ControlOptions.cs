/*
 * Declares only a read-only static categoryHeader field of its own class type.
 * Gives the binary payload of a received frame.
 */
using WebSockets;

namespace Catalog
{
    internal sealed class ControlOptions
    {
        protected internal static readonly ControlOptions categoryHeader;

        internal static byte[] SaveProject(WebSocketCommandInfo commandInfo)
        {
            return commandInfo.Data;
        }
    }
}
