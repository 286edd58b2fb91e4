/*
 * Views an object as a DnsEndPoint, returning null for anything else.
 */
using System.Net;

namespace Catalog
{
    internal sealed class NodeStack
    {
        internal static DnsEndPoint SaveProject(object p)
        {
            return p as DnsEndPoint;
        }
    }
}
