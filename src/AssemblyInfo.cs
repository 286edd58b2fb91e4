using WebSockets;

namespace Catalog
{
    internal sealed class AssemblyInfo
    {
        internal static WebSocketCommandInfo categoryHeader;
    }
}
