/*
 * Validates the handshake through Form.SaveProject, which returns a failure message in its out
 * parameter. On failure, BitmapList.SplitConfig gets the session, a status code from
 * PaneSet.SaveProject over the session's ControlToken, and that message, and nothing else runs. On
 * success, AspectAttribute.SaveProject is called with the session.
 */
using Catalog;
using WebSockets.Client;

namespace WebSockets.Command
{
    /// <summary>
    /// The handshake command for draft client
    /// </summary>
    public class Handshake : WebSocketCommandBase
    {
        public Handshake()
            : base()
        {
            
        }
        
        public override void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo)
        {
            string badRequestMessage;
            if (!Form.SaveProject(DriveTable.SplitConfig(session), session, commandInfo, out badRequestMessage))
            {
                BitmapList.SplitConfig(session, PaneSet.SaveProject(ControlToken.SaveProject(DriveTable.SplitConfig(session))), badRequestMessage);
                return;
            }

            AspectAttribute.SaveProject(session);
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public override string Name
        {
            get { return DialogProvider.SaveProject(4092).ToString(); }
        }
    }
}
