/*
 * The command contracts: a command has a Name and runs against a session with the command info
 * read for it; a command info has a Key (the name of the command it is for) and typed Data.
 */
namespace WebSockets.Client.Protocol
{
    public interface ICommandInfo
    {
        string Key { get; }
    }

    public interface ICommandInfo<TCommandData> : ICommandInfo
    {
        TCommandData Data { get; }
    }

    public interface ICommand<TSession, TCommandInfo>
    {
        string Name { get; }

        void ExecuteCommand(TSession session, TCommandInfo commandInfo);
    }
}
