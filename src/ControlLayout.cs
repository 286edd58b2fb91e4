/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 * Gives the normal-closure close status code.
 */
using WebSockets.Protocol;

namespace Catalog
{
    internal sealed class ControlLayout
    {
        protected internal static readonly ControlLayout categoryHeader;

        internal static int SaveProject(CloseStatusCodes codes)
        {
            return codes.NormalClosure;
        }
    }
}
