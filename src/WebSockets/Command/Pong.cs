/*
 * Handles a pong. First DateTime.Now is recorded against the session through SymbolDesigner, just
 * as the ping handler does. Then the pong's string data goes, with the session, to
 * PcitureSerializer.SaveProject.
 */
using System;
using Catalog;
using WebSockets.Client;

namespace WebSockets.Command
{
    /// <summary>
    /// The PONG command
    /// </summary>
    public class Pong : WebSocketCommandBase
    {
        public Pong()
            : base()
        {

        }

        #region ICommand Members

        public override void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo)
        {
            SymbolDesigner.SaveProject(session, DateTime.Now);
            PcitureSerializer.SaveProject(session, ConfigService.SaveProject(commandInfo));
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public override string Name
        {
            get { return DialogProvider.SaveProject(4100).ToString(); }
        }

        #endregion
    }
}
