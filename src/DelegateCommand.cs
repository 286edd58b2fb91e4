/*
 * Turns a delegate into a named command, so a handler can be registered without its own class.
 * ExecuteCommand passes the session and command info unchanged to the stored delegate.
 */
using WebSockets.Client;
using WebSockets.Client.Protocol;

namespace Catalog
{
    internal sealed class DelegateCommand<TSession, TCommandInfo> : ICommand<TSession, TCommandInfo>
		where TSession : IClientSession
		where TCommandInfo : ICommandInfo
	{
		private CommandDelegate<TSession, TCommandInfo> executionImpl;

		public DelegateCommand(string name, CommandDelegate<TSession, TCommandInfo> execution)
		{
			Name = name;
			executionImpl = execution;
		}

		public void ExecuteCommand(TSession session, TCommandInfo commandInfo)
		{
			executionImpl(session, commandInfo);
		}

		public string Name { get; private set; }
	}
}
