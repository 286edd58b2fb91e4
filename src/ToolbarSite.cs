/*
 * Views an object as an SslStream, producing null for any other type.
 */
using System.Net.Security;
using System.Net.Sockets;

namespace Catalog
{
    internal sealed class ToolbarSite
    {
        internal static SslStream SaveProject(object p)
        {
            return p as SslStream;
        }
    }
}
