/*
 * Views an object as a WebException, giving null for any other type.
 */
using System.Net;

namespace Catalog
{
    internal sealed class MenuItemInvoker
    {
        internal static WebException SaveProject(object p)
        {
            return p as WebException;
        }
    }
}
