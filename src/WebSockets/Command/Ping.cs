/*
 * Handles a ping in a fixed order. First DateTime.Now, in local time, is recorded against the
 * session through SymbolDesigner. Then ContextManager.SaveProject gets the session's DriveTable
 * value, the session itself and the ping's string data.
 */
using System;
using Catalog;
using WebSockets.Client;

namespace WebSockets.Command
{
    /// <summary>
    /// The PING command
    /// </summary>
    public class Ping : WebSocketCommandBase
    {
        public Ping()
            : base()
        {

        }

        #region ICommand Members

        public override void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo)
        {
            SymbolDesigner.SaveProject(session, DateTime.Now);
            ContextManager.SaveProject(DriveTable.SplitConfig(session), session, ConfigService.SaveProject(commandInfo));
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public override string Name
        {
            get { return DialogProvider.SaveProject(4096).ToString(); }
        }

        #endregion
    }
}
