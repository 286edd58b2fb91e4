/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 * Gives the text of a received command (header lines, message, ping data or close reason).
 */
using WebSockets;

namespace Catalog
{
    internal sealed class ConfigService
    {
        protected internal static readonly ConfigService categoryHeader;

        internal static string SaveProject(WebSocketCommandInfo commandInfo)
        {
            return commandInfo.Text;
        }
    }
}
