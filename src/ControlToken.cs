/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 * Gives the close status codes of a protocol processor.
 */
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class ControlToken
    {
        protected internal static readonly ControlToken categoryHeader;

        internal static CloseStatusCodes SaveProject(IProtocolProcessor processor)
        {
            return processor.CloseStatusCode;
        }
    }
}
