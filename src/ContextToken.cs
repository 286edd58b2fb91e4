/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 * Gives the no-status-code close status code.
 */
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class ContextToken
    {
        protected internal static readonly ContextToken categoryHeader;

        internal static int SaveProject(CloseStatusCodes codes)
        {
            return codes.NoStatusCode;
        }
    }
}
