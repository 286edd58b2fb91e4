/*
 * Handles a text command by passing the string data from ConfigService.SaveProject to the
 * session's FireMessageReceived method in one call. Nothing is checked or converted here, so empty
 * or null text reaches the session as it is.
 */
using Catalog;
using WebSockets.Client;

namespace WebSockets.Command
{
    /// <summary>
    /// TEXT command
    /// </summary>
    public class Text : WebSocketCommandBase
    {
        public Text()
            : base()
        {
            
        }

        #region ICommand Members

        public override void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo)
        {
           session.FireMessageReceived(ConfigService.SaveProject(commandInfo));
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public override string Name
        {
            get { return DialogProvider.SaveProject(4104).ToString(); }
        }

        #endregion
    }
}
