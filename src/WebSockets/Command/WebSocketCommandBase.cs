/*
 * Common base for the WebSocket commands: each subclass supplies its name and its handler for a
 * session and its command info.
 */
using WebSockets.Client.Protocol;

namespace WebSockets.Command
{
    /// <summary>
    /// Base class of COMMAND
    /// </summary>
    public abstract class WebSocketCommandBase : ICommand<WebSocket, WebSocketCommandInfo>
    {
        public abstract void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo);

        public abstract string Name { get; }
    }
}
