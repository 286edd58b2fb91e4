/*
 * Parses header fields from the command's string data and reads the version field. Each failed
 * check reports an exception through the session's FireError, then calls CloseConnection and stops.
 * When every check passes, NetworkLayout.SaveProject runs with DriveTable.SplitConfig(session) and
 * the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Catalog;
using WebSockets.Client;

namespace WebSockets.Command
{
    /// <summary>
    /// Support handshake from client side which is used by browser application as well, or other advanced client application specification.
    /// </summary>
    public class BadRequest : WebSocketCommandBase
    {
        private static readonly string[] m_DataSplitters = new string[] { AddinStream.SaveProject(2214) };

        private const string VersionTag = "Sec-WebSocket-Version";

        public BadRequest()
            : base()
        {

        }

        public override void ExecuteCommand(WebSocket session, WebSocketCommandInfo commandInfo)
        {
            // Keys are case-insensitive, so the version field is found however its name is cased.
            var data = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            
            AspectContext.SaveProject(ConfigService.SaveProject(commandInfo), data);

            var version = data.GetValue<string>(AddinStream.SaveProject(3788), string.Empty);

            // If FileLoader.SaveProject rejects the session, an error is reported in either case.
            // The version text goes into the message only when one was found.
            if (!FileLoader.SaveProject(session))
            {
                if (string.IsNullOrEmpty(version))
                    session.FireError(new Exception(AddinStream.SaveProject(3831)));
                else
                    session.FireError(
                        new Exception(string.Format(AddinStream.SaveProject(3991), version)));

                session.CloseConnection();
                return;
            }

            if (string.IsNullOrEmpty(version))
            {
                session.FireError(new Exception(AddinStream.SaveProject(4179)));
                session.CloseConnection();
                return;
            }

            // Empty pieces are dropped, so repeated separators give no blank entries that would
            // fail to parse.
            var versions = version.Split(m_DataSplitters, StringSplitOptions.RemoveEmptyEntries);

            var versionNumbers = new int[versions.Length];

            for (var i=0; i< versions.Length;i++)
            {
                int v;

                // One unreadable entry rejects the whole list. For example, with three pieces
                // where the second is not an integer, the loop stops at index 1 and nothing
                // reaches the session.
                if (!int.TryParse(versions[i], out v))
                {
                    session.FireError(new Exception(AddinStream.SaveProject(4242)));
                    session.CloseConnection();
                    return;
                }

                versionNumbers[i] = v;
            }

            // The session's GetAvailableProcessor judges the parsed numbers. A false result gets
            // the same error and CloseConnection call as a missing version.
            if (!session.GetAvailableProcessor(versionNumbers))
            {
                session.FireError(new Exception(AddinStream.SaveProject(4179)));
                session.CloseConnection();
                return;
            }

            NetworkLayout.SaveProject(DriveTable.SplitConfig(session), session);
        }

        public override string Name
        {
            get { return DialogProvider.SaveProject(4060).ToString(); }
        }
    }
}
