/*
 * Casts an object to HttpWebResponse, throwing InvalidCastException for other types.
 */
using System.Net;

namespace Catalog
{
    internal sealed class TemplateList
    {
        internal static HttpWebResponse SaveProject(object d)
        {
            return (HttpWebResponse)d;
        }
    }
}
