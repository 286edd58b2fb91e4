/*
 * Casts an object to FtpWebRequest, throwing InvalidCastException for other types.
 */
using System.Net;

namespace Catalog
{
    internal sealed class ToolbarEventArgs
    {
        internal static FtpWebRequest SaveProject(object v)
        {
            return (FtpWebRequest)v;
        }
    }
}
