/*
 * Holds two static read-only fields, query and categoryHeader, both typed as this class, and asks
 * a UrlResolver for the playable addresses of a YouTube link.
 */
using System.Collections.Generic;
using YTLink;

namespace Catalog
{
    internal sealed class ConnectionInfo
    {
        protected internal static readonly ConnectionInfo query;
        internal static readonly ConnectionInfo categoryHeader;

        internal static IEnumerable<VideoInfo> SplitConfig(UrlResolver resolver, string link, bool decryptSignature)
        {
            return resolver.Resolve(link, decryptSignature);
        }
    }
}
