/*
 * Views an object as an IPEndPoint, returning null for other types.
 */
using System.Net;

namespace Catalog
{
    internal sealed class TreeNodeScope
    {
        internal static IPEndPoint SaveProject(object p)
        {
            return p as IPEndPoint;
        }
    }
}
