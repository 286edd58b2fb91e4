/*
 * Views an object as a Socket, producing null for any other type.
 */
using System.Net.Sockets;

namespace Catalog
{
    internal sealed class PartitionService
    {
        internal static Socket SaveProject(object i)
        {
            return i as Socket;
        }
    }
}
