/*
 * Handles a binary command by passing the data from ControlOptions.SaveProject straight to the
 * session's FireDataReceived, with no checks here.
 */
using Catalog;
using WebSockets.Client;

namespace WebSockets.Command
{
    /// <summary>
    /// BINARY command
    /// </summary>
    public class Binary : WebSocketCommandBase
    {
        public Binary()
            : base ()
        {
            
        }

        #region ICommand Members

        public override void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo)
        {
            session.FireDataReceived(ControlOptions.SaveProject(commandInfo));
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public override string Name
        {
            // The name is a number from DialogProvider.SaveProject turned into decimal text, and
            // that text is the command's name.
            get { return DialogProvider.SaveProject(4072).ToString(); }
        }

        #endregion
    }
}
