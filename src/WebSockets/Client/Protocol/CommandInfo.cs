/*
 * Holds the fixed pair a command is built from: a string key naming the command and its typed
 * payload. Both are set once in the constructor and have private setters, so neither changes after
 * construction. Subclasses decide how the payload is read.
 */
namespace WebSockets.Client.Protocol
{
    /// <summary>
    /// A base class for command info, which intepret the data used by the command.
    /// </summary>
    /// <typeparam name="TCommandData"></typeparam>
    public abstract class CommandInfo<TCommandData> : ICommandInfo<TCommandData>
    {
        /// <summary>
        /// Initializes a new instance of the CommandInfo class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="data">The command data.</param>
        public CommandInfo(string key, TCommandData data)
        {
            // Nothing is checked here, so a null key or default data is stored exactly as given.
            this.Key = key;
            this.Data = data;
        }

        /// <summary>
        /// Gets the data of the command.
        /// </summary>
        /// <value>
        /// The data of the command.
        /// </value>
        public TCommandData Data { get; private set; }

        /// <summary>
        /// Gets the key of the command, in the other word, it's the command name.
        /// </summary>
        /// <value>
        /// The key or name of the command.
        /// </value>
        public string Key { get; private set; }
    }
}
