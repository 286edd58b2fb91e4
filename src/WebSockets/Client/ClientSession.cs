/*
 * The client-side session contract, the handler delegate a DelegateCommand wraps, and the
 * arguments of a session's Error event.
 */
using System;

namespace WebSockets.Client
{
    public interface IClientSession
    {
    }

    public delegate void CommandDelegate<TSession, TCommandInfo>(TSession session, TCommandInfo commandInfo);

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
